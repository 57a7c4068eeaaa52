/*
 * Sends command lines through ScpiHost.Execute to the SCPILink set as RemoteStandalone.DotNetLink,
 * an Instrument loaded with canned answers. Settings answer "", queries answer the formatted
 * value, and failures answer "ERROR" plus the SCPI error number. xUnit builds a new class instance
 * for every test, so each test installs a new Instrument in the static link before it runs. A few
 * tests call the argument checks and handlers directly on zeroed 72-byte command blocks, reading
 * fields at fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RemoteKernel;
using Xunit;

/// <summary>
/// Commands through the host stand-in, the real dispatchers and handlers and the instrument
/// stand-in. One class, because the link is static.
/// </summary>
public unsafe class ScpiTests
{
    /// <summary>
    /// As the queries below show, the keys are long-form headers with ':' turned into '_' and no
    /// '?'.
    /// </summary>
    private readonly SCPILink link = Instrument.Create(new Dictionary<string, object>
    {
        ["IDN"] = "Maker,Model,1,2",
        ["FETC_SUMM_EVM_ALL_AVER"] = 0.0125,
        ["TRAC_DAT"] = new double[] { -20.5, 1.25 },
    });

    public ScpiTests()
    {
        RemoteStandalone.DotNetLink = link;
    }

    [Fact]
    public void SettingReachesTheLinkWithTheHeaderSuffix()
    {
        // The lower-case short form is accepted, and the value is read back through the link's own
        // query method. WIND2 must reach the link as suffix list [2].
        Assert.Equal("", ScpiHost.Execute(":sens:freq:cent 2.5e9"));
        double value = 0;
        Assert.True(link.Q__SENS_FREQ_CENT(ref value, null, 0));
        Assert.Equal(2.5e9, value);

        Assert.Equal("", ScpiHost.Execute("DISP:WIND2:TABL ON"));
        Assert.Equal(new[] { 2 }, ((Instrument)(object)link).LastSuffix);
    }

    [Fact]
    public void QueriesAnswerTheLinkValue()
    {
        // An attenuation of 9.6 reads back 10, and 2.5 reads back 3, so halves round away from
        // zero, not to even. String data keeps its comma and space, and character data such as
        // external is answered as its numeric _CHARCONST value.
        Assert.Equal("0.0125", ScpiHost.Execute("FETC:SUMM:EVM:ALL:AVER?"));
        Assert.Equal("Maker,Model,1,2", ScpiHost.Execute("*IDN?"));
        ScpiHost.Execute("INP:ATT 9.6");
        Assert.Equal("10", ScpiHost.Execute("INP:ATT?"));
        ScpiHost.Execute("INP:ATT 2.5");
        Assert.Equal("3", ScpiHost.Execute("INP:ATT?"));
        ScpiHost.Execute("INP:EATT:AUT 0");
        Assert.Equal("0", ScpiHost.Execute("INP:EATT:AUT?"));
        ScpiHost.Execute("CALC:FEED 'XTIM:DDEM, IQ'");
        Assert.Equal("XTIM:DDEM, IQ", ScpiHost.Execute("CALC:FEED?"));
        ScpiHost.Execute("TRIG:SEQ:MOD external");
        Assert.Equal(((int)_CHARCONST.IEC_CM_AUTO_EXTERNAL).ToString(), ScpiHost.Execute("TRIG:SEQ:MOD?"));
    }

    [Fact]
    public void TraceDataIsAsciiOrARealBlockAsTheDataFormatSays()
    {
        // By default the trace comes back as comma-separated ASCII, and the suffix list is
        // expected to be [1, 2].
        Assert.Equal("-20.5,1.25", ScpiHost.Execute("TRAC:DAT? TRACE2"));
        Assert.Equal(new[] { 1, 2 }, ((Instrument)(object)link).LastSuffix);

        // After FORM:DAT REAL, the answer is a definite-length block: '#', one digit giving the
        // width of the count, the count 8, then two floats. So -20.5 and 1.25 become "#18" plus
        // eight bytes, read as Latin-1.
        ScpiHost.Execute("FORM:DAT REAL");
        byte[] block = new byte[8];
        BitConverter.TryWriteBytes(new Span<byte>(block, 0, 4), -20.5f);
        BitConverter.TryWriteBytes(new Span<byte>(block, 4, 4), 1.25f);
        Assert.Equal("#18" + System.Text.Encoding.Latin1.GetString(block), ScpiHost.Execute("TRAC:DAT? TRACE1"));
    }

    /// <summary>
    /// The codes are the standard SCPI ones: -109 missing parameter, -108 parameter not allowed,
    /// -115 too many parameters, and -158, -128, -148, -168 and -178 for string, numeric,
    /// character, block and expression data not allowed. -224 is an illegal value, -113 an
    /// undefined header, and -200 a query of a setting never made.
    /// </summary>
    [Theory]
    [InlineData("FORM:DAT", "ERROR -109")]
    [InlineData("*RST 1", "ERROR -108")]
    [InlineData("SENS:FREQ:CENT 1,2", "ERROR -115")]
    [InlineData("INP:ATT 'ten'", "ERROR -158")]
    [InlineData("CALC:FEED 5", "ERROR -128")]
    [InlineData("CALC:FEED abc", "ERROR -148")]
    [InlineData("CALC:FEED #13abc", "ERROR -168")]
    [InlineData("SENS:SWE:TIM (1+2)", "ERROR -178")]
    [InlineData("DISP:WIND:TABL MAYBE", "ERROR -224")]
    [InlineData("FORM:DAT ON", "ERROR -224")]
    [InlineData("SENS:FREQ:CENT?", "ERROR -200")]
    [InlineData("FOO:BAR", "ERROR -113")]
    public void BadCommandsGiveTheirScpiError(string line, string answer)
    {
        Assert.Equal(answer, ScpiHost.Execute(line));
    }

    [Fact]
    public void ArgumentChecksFollowTheirDocumentedRules()
    {
        // With 3 at offset 28, the calls (2, true) and (1, false) pass with 0. The call (1, true)
        // fails with -115 and (3, false) with -109, written as a short at offset 8. A passing type
        // check leaves the earlier -100 in place.
        byte* command = (byte*)Module1.@new(72);
        SymeRel.CScpiSinkFramework.CommandExecutionData* data = (SymeRel.CScpiSinkFramework.CommandExecutionData*)command;
        *(int*)(command + 28) = 3;
        Assert.Equal(0, Module1.ValidateArgumentCount(data, 2, true));
        Assert.Equal(0, Module1.ValidateArgumentCount(data, 1, false));
        Assert.Equal(1, Module1.ValidateArgumentCount(data, 1, true));
        Assert.Equal(-115, *(short*)(command + 8));
        Assert.Equal(1, Module1.ValidateArgumentCount(data, 3, false));
        Assert.Equal(-109, *(short*)(command + 8));
        Assert.Equal(1, Module1.CheckTypeMismatch(data, 9, 2));
        Assert.Equal(-100, *(short*)(command + 8));
        Assert.Equal(0, Module1.CheckTypeMismatch(data, 2, 2));
        Assert.Equal(-100, *(short*)(command + 8));
    }

    [Fact]
    public void ResetClearsTheSettingsAndAQueryIsThenRefused()
    {
        // *RST must clear the stored center frequency, so querying it afterwards fails with -200,
        // like a setting never made.
        ScpiHost.Execute("SENS:FREQ:CENT 1");
        Assert.Equal("", ScpiHost.Execute("*RST"));
        Assert.Equal("ERROR -200", ScpiHost.Execute("SENS:FREQ:CENT?"));
    }

    [Fact]
    public void ACommandWithoutContextThrows()
    {
        // A null context is expected to end in one of the throw functions, which raise
        // SEHException.
        SymeRel.CScpiSinkFramework.CommandExecutionData* command = (SymeRel.CScpiSinkFramework.CommandExecutionData*)Module1.@new(72);
        Assert.Throws<SEHException>(() => Module1.DispatchByFlagD(null, command));
    }

    [Fact]
    public void RegisterValueIsMaskedToTheRegisterSize()
    {
        // The output record is linked at command offset 24, with its text pointer at offset 0 and
        // its length at offset 4. 0x1234 masked to 8 bits leaves 0x34, written in decimal as "52".
        byte* command = (byte*)Module1.@new(72);
        int* output = (int*)Module1.@new(12);
        *(int*)(command + 24) = (int)output;
        Module1.SetRegisterValue(null, (SymeRel.CScpiSinkFramework.CommandExecutionData*)command, (char)0x1234, 8);
        Assert.Equal("52", new string((sbyte*)output[0], 0, output[1]));
    }
}
