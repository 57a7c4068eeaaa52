/*
 * Maps a command's header text to the dispatcher that handles it, and gives those dispatchers
 * helpers to read typed arguments and to write answer text. All argument readers find their entry
 * through GetArgumentEntry, which starts from the argument table address the host stores at offset
 * 32. Readers return 0 on success and 1 when the count or type check fails. A numeric parse
 * failure instead returns what SetCommandErrorCode returns for -224. Every writer ends in
 * WriteByteBuffer, which appends a comma unless bComplete is set, so a multi-value answer is built
 * by calls with bComplete false until the last one.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

using SymeRel;
using std;

/// <summary>
/// The sink's start and the command-level argument readers and answer writers, on the
/// CommandExecutionData layout given in SymeRel.cs.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Picks the dispatcher for the header at offset 0; an unknown header is error -113.
    /// </summary>
    internal static unsafe int DispatchCommand(CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // The header address is read as a 32-bit value and treated as zero-terminated text. The
        // match is exact and case-sensitive, so a long form such as FETCH:SUMMARY:EVM:ALL:AVERAGE,
        // a lower-case header or one still carrying suffixes falls to the default case.
        switch (new string((sbyte*)*(int*)CurrentCommand))
        {
            case "*RST": return DispatchIfUnflaggedA(null, CurrentCommand);
            case "INIT:IMM": return DispatchIfUnflaggedB(null, CurrentCommand);
            case "INIT:REFR": return DispatchIfUnflaggedC(null, CurrentCommand);
            case "SYST:PRES": return DispatchIfUnflaggedD(null, CurrentCommand);
            case "MMEM:LOAD:CFGF": return DispatchIfUnflaggedE(null, CurrentCommand);
            case "DISP:WIND:SELE": return DispatchIfUnflaggedF(null, CurrentCommand);
            case "*WAI": return CheckCommandContext(null, CurrentCommand);
            case "*IDN": return DispatchIfFlaggedA(null, CurrentCommand);
            case "*TST": return DispatchIfFlaggedB(null, CurrentCommand);
            case "FETC:SUMM:EVM:ALL:AVER": return DispatchIfFlaggedC(null, CurrentCommand);
            case "FETC:SUMM:EVM:ALL:MAX": return DispatchIfFlaggedD(null, CurrentCommand);
            case "FETC:SUMM:EVM:ALL:MIN": return DispatchIfFlaggedE(null, CurrentCommand);
            case "TRAC:DAT": return DispatchIfFlaggedF(null, CurrentCommand);
            case "FETC:SUMM:MER:ALL:AVER": return DispatchIfFlaggedG(null, CurrentCommand);
            case "FETC:SUMM:POW:AVER": return DispatchIfFlaggedH(null, CurrentCommand);
            case "FETC:SUMM:FERR:AVER": return DispatchIfFlaggedI(null, CurrentCommand);
            case "FETC:SUMM:IQOF:AVER": return DispatchIfFlaggedJ(null, CurrentCommand);
            case "FETC:SUMM:GIMB:AVER": return DispatchIfFlaggedK(null, CurrentCommand);
            case "FETC:SUMM:QUAD:AVER": return DispatchIfFlaggedL(null, CurrentCommand);
            case "FETC:SUMM:SERR:AVER": return DispatchIfFlaggedM(null, CurrentCommand);
            case "FETC:SUMM:CRES:AVER": return DispatchIfFlaggedN(null, CurrentCommand);
            case "FETC:SUMM:GIMB": return DispatchIfFlaggedO(null, CurrentCommand);
            case "FORM:DAT": return DispatchByFlagA(null, CurrentCommand);
            case "CALC:FEED": return DispatchByFlagB(null, CurrentCommand);
            case "DISP:WIND:TABL": return DispatchByFlagC(null, CurrentCommand);
            case "SENS:FREQ:CENT": return DispatchByFlagD(null, CurrentCommand);
            case "DISP:FORM": return DispatchByFlagE(null, CurrentCommand);
            case "TRIG:SEQ:MOD": return DispatchByFlagF(null, CurrentCommand);
            case "INP:ATT": return DispatchByFlagG(null, CurrentCommand);
            case "CONF:ADDR": return DispatchByFlagH(null, CurrentCommand);
            case "SENS:SWE:TIM": return DispatchByFlagI(null, CurrentCommand);
            case "INP:EATT:AUT": return DispatchByFlagJ(null, CurrentCommand);
            default: return SetCommandErrorCode(CurrentCommand, -113);
        }
    }

    /// <summary>
    /// Answers iValue masked to its lowest i_RegisterSize bits.
    /// </summary>
    internal static unsafe int AnswerRegisterValue(CScpiSinkFramework.CommandExecutionData* CurrentCommand, char iValue, uint i_RegisterSize)
    {
        // C# uses only the low five bits of a shift count, so 1 << 32 would be 1 and the mask 0;
        // the guard avoids that. For example, size 8 gives mask 255, so iValue 0x1234 answers 52.
        // Size 0 answers 0. Because iValue is a char, any size of 16 or more keeps every bit.
        int mask = i_RegisterSize >= 31u ? int.MaxValue : (1 << (int)i_RegisterSize) - 1;
        // Written with bComplete true, so this value always ends the answer.
        return WriteIntValue(CurrentCommand, iValue & mask, true);
    }

    /// <summary>
    /// The argument's 12-byte entry: type, text address, length.
    /// </summary>
    private static unsafe int* GetArgumentEntry(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iArgumentIndex)
    {
        // The table address at offset 32 is a 32-bit value, and each entry is 12 bytes; index 2
        // therefore starts 24 bytes into the table. The index is not checked here against the
        // argument count at offset 28.
        return (int*)(*(int*)((nint)CurrentCommand + 32) + iArgumentIndex * 12);
    }

    internal static unsafe int GetArgumentValue(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iArgumentIndex)
    {
        // Slot 1 is the address of the argument's text, so the result is that address as an int,
        // not a parsed number.
        return GetArgumentEntry(CurrentCommand, iArgumentIndex)[1];
    }

    private static unsafe string GetArgumentText(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iArgumentIndex)
    {
        int* entry = GetArgumentEntry(CurrentCommand, iArgumentIndex);
        // Uses the stored length, not the terminator, and Latin-1 maps each byte to one char.
        return new string((sbyte*)entry[1], 0, entry[2], Encoding.Latin1);
    }

    /// <summary>
    /// ValidateArgumentCount, then CheckTypeMismatch of the argument's type against i_Wanted.
    /// </summary>
    private static unsafe int CheckArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iArgumentIndex, bool bFinalArgument, int i_Wanted)
    {
        // Any nonzero result from the count check is reduced to 1, and the type check is then
        // skipped.
        if (ValidateArgumentCount(CurrentCommand, iArgumentIndex, bFinalArgument) != 0)
            return 1;
        return CheckTypeMismatch(CurrentCommand, GetArgumentEntry(CurrentCommand, iArgumentIndex)[0], i_Wanted);
    }

    /// <summary>
    /// Numeric text that does not parse is error -224.
    /// </summary>
    internal static unsafe int ReadDoubleArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, double* d_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        double value;
        // Type 2 is numeric; a character, string, block or expression argument is rejected here
        // before parsing.
        if (CheckArgument(CurrentCommand, iArgumentIndex, bFinalArgument, 2) != 0)
            return 1;
        // NumberStyles.Float accepts surrounding blanks, a sign, a decimal point and an exponent,
        // with no group separators. "1.5E3" gives 1500, while "10MHZ" fails, and on failure
        // *d_Value is left unchanged.
        if (!double.TryParse(GetArgumentText(CurrentCommand, iArgumentIndex), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            return SetCommandErrorCode(CurrentCommand, -224);
        *d_Value = value;
        return 0;
    }

    internal static unsafe int ReadIntArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        double value;
        // Reuses the double reader, so an integer argument must still have the numeric type.
        if (ReadDoubleArgument(CurrentCommand, &value, iArgumentIndex, bFinalArgument) != 0)
            return 1;
        *i_Value = (int)Math.Round(value, MidpointRounding.AwayFromZero);
        return 0;
    }

    /// <summary>
    /// Numeric (nonzero is true) or the characters ON and OFF; other characters are error -224.
    /// </summary>
    internal static unsafe int ReadBoolArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, bool* b_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        double value;
        // Only the count is checked here, because the accepted type depends on the branch below.
        if (ValidateArgumentCount(CurrentCommand, iArgumentIndex, bFinalArgument) != 0)
            return 1;
        if (GetArgumentEntry(CurrentCommand, iArgumentIndex)[0] == 3)
        {
            // Upper-casing makes the match case-insensitive, so "on" and "Off" are accepted.
            string word = GetArgumentText(CurrentCommand, iArgumentIndex).ToUpperInvariant();
            if (word != "ON" && word != "OFF")
                return SetCommandErrorCode(CurrentCommand, -224);
            *b_Value = word == "ON";
            return 0;
        }
        // A non-character argument goes through the numeric path, which checks the count again and
        // rejects types other than numeric. For example, 0.4 is nonzero and so gives true, with no
        // rounding.
        if (ReadDoubleArgument(CurrentCommand, &value, iArgumentIndex, bFinalArgument) != 0)
            return 1;
        *b_Value = value != 0.0;
        return 0;
    }

    private static unsafe int ReadTextArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, CopyableBlock* str_Value, int iArgumentIndex, bool bFinalArgument, int i_Wanted)
    {
        if (CheckArgument(CurrentCommand, iArgumentIndex, bFinalArgument, i_Wanted) != 0)
            return 1;
        int* entry = GetArgumentEntry(CurrentCommand, iArgumentIndex);
        // Passes the range from the text address to one past its last byte, so the terminator is
        // not part of the range.
        AssignRange(str_Value, (sbyte*)entry[1], (sbyte*)entry[1] + entry[2]);
        return 0;
    }

    internal static unsafe int ReadStringArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, CopyableBlock* str_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        // Type 4: a quoted string, whose text the host stores without the quotes.
        return ReadTextArgument(CurrentCommand, str_Value, iArgumentIndex, bFinalArgument, 4);
    }

    internal static unsafe int ReadCharsArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, CopyableBlock* str_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        // Type 3: an unquoted character word.
        return ReadTextArgument(CurrentCommand, str_Value, iArgumentIndex, bFinalArgument, 3);
    }

    /// <summary>
    /// The digits that end a keyword such as TRACE2; a keyword without them gives 1.
    /// </summary>
    internal static unsafe int ReadSuffixArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Suffix, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        if (CheckArgument(CurrentCommand, iArgumentIndex, bFinalArgument, 3) != 0)
            return 1;
        string word = GetArgumentText(CurrentCommand, iArgumentIndex);
        int start = word.Length;
        // Walks back over trailing ASCII digits. "TRACE2" stops at 5, giving suffix 2, and
        // "TRACE12" gives 12. "TRACE" has no digits, so start stays at the length and the suffix
        // is 1.
        while (start > 0 && char.IsAsciiDigit(word[start - 1]))
            start--;
        *i_Suffix = start == word.Length ? 1 : int.Parse(word.Substring(start), CultureInfo.InvariantCulture);
        return 0;
    }

    internal static unsafe int ReadBlockDataArgument(CScpiSinkFramework.CommandExecutionData* CurrentCommand, IRSScpiBlockData** ppBlockData, int* iBlockSize, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
    {
        if (CheckArgument(CurrentCommand, iArgumentIndex, bFinalArgument, 5) != 0)
            return 1;
        int* entry = GetArgumentEntry(CurrentCommand, iArgumentIndex);
        *ppBlockData = (IRSScpiBlockData*)entry[1];
        *iBlockSize = entry[2];
        return 0;
    }

    /// <summary>
    /// Appends the bytes as they are to the output buffer, then ',' when the answer goes on.
    /// </summary>
    internal static unsafe int WriteByteBuffer(CScpiSinkFramework.CommandExecutionData* CurrentCommand, sbyte* pData, int iDataSize, [MarshalAs(UnmanagedType.U1)] bool bComplete)
    {
        // One byte on the stack, passed by address to AppendOutput.
        sbyte separator = (sbyte)',';
        AppendOutput(GetOutputBuffer(CurrentCommand), pData, iDataSize);
        // Callers pass bComplete false for every value except the last, so values come out
        // comma-separated with no trailing comma.
        if (!bComplete)
            AppendOutput(GetOutputBuffer(CurrentCommand), &separator, 1);
        return 0;
    }

    private static unsafe int WriteText(CScpiSinkFramework.CommandExecutionData* CurrentCommand, string text, bool bComplete)
    {
        // Latin-1 gives one byte per char, so text.Length is the byte count. Characters above
        // U+00FF are encoded as '?'.
        fixed (byte* data = Encoding.Latin1.GetBytes(text))
            return WriteByteBuffer(CurrentCommand, (sbyte*)data, text.Length, bComplete);
    }

    internal static unsafe int WriteDoubleValue(CScpiSinkFramework.CommandExecutionData* CurrentCommand, double d_Value, [MarshalAs(UnmanagedType.U1)] bool bComplete)
    {
        // Invariant culture keeps '.' as the decimal mark whatever the machine's locale, so 0.1 is
        // written as "0.1".
        return WriteText(CurrentCommand, d_Value.ToString(CultureInfo.InvariantCulture), bComplete);
    }

    internal static unsafe int WriteIntValue(CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iValue, [MarshalAs(UnmanagedType.U1)] bool bComplete)
    {
        return WriteText(CurrentCommand, iValue.ToString(CultureInfo.InvariantCulture), bComplete);
    }

    internal static unsafe int WriteBoolValue(CScpiSinkFramework.CommandExecutionData* CurrentCommand, [MarshalAs(UnmanagedType.U1)] bool bValue, [MarshalAs(UnmanagedType.U1)] bool bComplete)
    {
        // Booleans are answered as 1 and 0, never as ON and OFF.
        return WriteText(CurrentCommand, bValue ? "1" : "0", bComplete);
    }

    /// <summary>
    /// A definite-length block: '#', the count of length digits, the length, the bytes.
    /// </summary>
    internal static unsafe int WriteBinaryData(CScpiSinkFramework.CommandExecutionData* CurrentCommand, sbyte* pData, int iDataSize, [MarshalAs(UnmanagedType.U1)] bool bComplete)
    {
        // For example, 1024 bytes give the header "#41024", followed by the bytes; 0 bytes give
        // "#10".
        string length = iDataSize.ToString(CultureInfo.InvariantCulture);
        // The header is written complete so that no comma is placed between it and the data.
        WriteText(CurrentCommand, "#" + length.Length + length, true);
        return WriteByteBuffer(CurrentCommand, pData, iDataSize, bComplete);
    }

    /// <summary>
    /// The values, comma-separated; the last completes the answer.
    /// </summary>
    internal static unsafe int WriteDoubleArray(CScpiSinkFramework.CommandExecutionData* CurrentCommand, double* pd_Values, int i_Count)
    {
        // Values 1.5 and 2 give "1.5,2". A count of 0 writes nothing at all.
        for (int index = 0; index < i_Count; index++)
            WriteDoubleValue(CurrentCommand, pd_Values[index], index == i_Count - 1);
        return 0;
    }
}
