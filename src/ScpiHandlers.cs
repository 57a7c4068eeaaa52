/*
 * Turns parsed SCPI commands into calls on the instrument link. A handler first checks or reads
 * the arguments from the command's execution data, then calls one link member with the suffix at
 * offset 16 and the sub-service id at offset 20, and for a query writes the answer. Small shared
 * helpers cover the repeated shapes (action, text or double query, text or keyword argument,
 * keyword answer), so most handlers are a single call. The _this pointer is also passed as the
 * sink framework throughout. A handler returns 0 on success and 1 when its argument check or read
 * fails; otherwise it returns whatever the error-code setter or writer it called returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using RemoteKernel;
using std;

/// <summary>
/// The command handlers that the dispatchers call. Each reads its arguments, calls its SCPILink
/// member through RemoteStandalone.DotNetLink with the header's suffix and the sub-service id, and
/// reports a refused call as -200: SetErrorCodeA for a setting alone, B for a query alone, C for
/// the setting and D for the query of a pair.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// This matches the link's text query members, which fill Value through ref. A method group
    /// such as Q__IDN converts to this delegate, so AnswerText can serve every text query.
    /// </summary>
    private delegate bool TextQuery(ref string Value, int[] Suffix, int SubServiceID);

    /// <summary>
    /// This is the double counterpart for AnswerDouble. The link member takes a ref double, an
    /// int[] suffix and an int sub-service id, and returns false to refuse.
    /// </summary>
    private delegate bool DoubleQuery(ref double Value, int[] Suffix, int SubServiceID);

    private static unsafe int[] SuffixOf(SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // Offset 16 holds the header's numeric suffix. A new one-element array is built on every
        // call, so the link can keep or change it without touching the command; a header with
        // suffix 2 gives {2}.
        return new int[] { *(int*)((nint)CurrentCommand + 16) };
    }

    private static unsafe int SubServiceOf(SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // Offset 20 holds the sub-service id. Every link call except DISP:WIND:SELE receives it as
        // its last argument.
        return *(int*)((nint)CurrentCommand + 20);
    }

    private static unsafe string BlockText(CopyableBlock* block)
    {
        // The length comes from offset 20, not from a terminating zero. Latin1 maps each byte to
        // the char of the same value, so byte 0xE9 becomes U+00E9 and no byte is lost or merged.
        return new string(GetCString(block), 0, *(int*)((nint)block + 20), Encoding.Latin1);
    }

    /// <summary>
    /// Reads the only argument, a string, into Value.
    /// </summary>
    private static unsafe int ReadTextValue(SymeRel.CScpiSinkFramework* framework, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, ref string Value)
    {
        // A zeroed block is the empty state, the same state DestructBlock leaves, so the read
        // starts from no text.
        CopyableBlock block = default(CopyableBlock);
        // Argument 0 is read. If the read fails, Value keeps whatever the caller set.
        int result = ReadStringArgument(framework, CurrentCommand, &block, 0, true);
        if (result == 0)
            Value = BlockText(&block);
        // This runs on every path. BlockText has already copied the text into a managed string, so
        // freeing the native buffer here leaves Value intact.
        DestructBlock(&block);
        // 0 means Value was set. Any other result is passed up unchanged, and every caller turns
        // it into 1.
        return result;
    }

    /// <summary>
    /// Reads the only argument, a keyword K, as the _CHARCONST code IEC_CM_AUTO_K; a keyword that
    /// is not among i_Allowed is error -224.
    /// </summary>
    private static unsafe int ReadKeywordArgument(SymeRel.CScpiSinkFramework* framework, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Value, params _CHARCONST[] i_Allowed)
    {
        _CHARCONST code;
        CopyableBlock block = default(CopyableBlock);
        // The keyword arrives as character data in the same block type and is freed at the end,
        // just like the text argument.
        int result = ReadCharsArgument(framework, CurrentCommand, &block, 0, true);
        if (result == 0)
        {
            // The prefix turns the keyword into an enum member name, and the match ignores case:
            // "ascii" becomes IEC_CM_AUTO_ascii and parses to IEC_CM_AUTO_ASCII. A name that
            // parses but is not in i_Allowed is refused the same way as an unknown word.
            if (Enum.TryParse("IEC_CM_AUTO_" + BlockText(&block), true, out code) && Array.IndexOf(i_Allowed, code) >= 0)
                *i_Value = (int)code;
            else
                result = SetCommandErrorCode(CurrentCommand, -224);
        }
        // The block is freed whether or not the keyword matched.
        DestructBlock(&block);
        return result;
    }

    /// <summary>
    /// The keyword's text when ConvertEnumToChar gives one, else the code itself.
    /// </summary>
    private static unsafe int AnswerKeyword(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, int Value)
    {
        sbyte* text = stackalloc sbyte[64];
        // When ConvertEnumToChar knows the code, its text is written, with the length counted up
        // to the first zero byte in this 64-byte buffer. Otherwise the plain number is written, so
        // an unknown code still gets an answer.
        if (ConvertEnumToChar(Value, text))
            return WriteByteBuffer((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, text, new string(text).Length, true);
        return WriteIntValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, Value, true);
    }

    private static unsafe int RunAction(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, Func<int[], int, bool> action)
    {
        // Any argument on an action is refused before the link is called. 1 is returned whatever
        // code ValidateNoArgumentsInFramework gave.
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        // The suffix array and sub-service id are built fresh for each call, as in every handler.
        if (!action(SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeA(_this, CurrentCommand);
        return 0;
    }

    private static unsafe int AnswerText(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, TextQuery query, delegate*<SymeRel.CScpiCommandTemplates*, SymeRel.CScpiSinkFramework.CommandExecutionData*, int> refused)
    {
        // Value starts as null, so it is definitely assigned for the ref pass.
        string Value = null;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(ref Value);
        // On refusal WriteText is skipped, so the command produces no text, only the error
        // recorded through refused.
        if (!query(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return refused(_this, CurrentCommand);
        return WriteText(CurrentCommand, Value, true);
    }

    private static unsafe int AnswerDouble(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, DoubleQuery query, delegate*<SymeRel.CScpiCommandTemplates*, SymeRel.CScpiSinkFramework.CommandExecutionData*, int> refused)
    {
        double Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        // In C# the & operator counts as assignment, and that is what allows the otherwise
        // unassigned Value to be passed by ref to the query. The same applies to the bool, int and
        // short queries below.
        InitVal(&Value);
        if (!query(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return refused(_this, CurrentCommand);
        return WriteDoubleValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, Value, true);
    }

    /// <summary>
    /// *RST, action.
    /// </summary>
    internal static unsafe int SetRst(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // The method group converts to Func<int[], int, bool>, and the same shape serves INIT:IMM,
        // INIT:REFR and SYST:PRES.
        return RunAction(_this, CurrentCommand, RemoteStandalone.DotNetLink.S__RST);
    }

    /// <summary>
    /// INIT:IMM, action.
    /// </summary>
    internal static unsafe int SetInitImm(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return RunAction(_this, CurrentCommand, RemoteStandalone.DotNetLink.S__INIT_IMM);
    }

    /// <summary>
    /// INIT:REFR, action.
    /// </summary>
    internal static unsafe int SetInitRefr(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return RunAction(_this, CurrentCommand, RemoteStandalone.DotNetLink.S__INIT_REFR);
    }

    /// <summary>
    /// SYST:PRES, action.
    /// </summary>
    internal static unsafe int SetSystPres(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return RunAction(_this, CurrentCommand, RemoteStandalone.DotNetLink.S__SYST_PRES);
    }

    /// <summary>
    /// DISP:WIND:SELE, action: the window is the header's suffix.
    /// </summary>
    internal static unsafe int SetDispWindSele(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        // Only the suffix is passed, with no sub-service id, so this action cannot use RunAction's
        // Func shape.
        if (!RemoteStandalone.DotNetLink.S__DISP_WIND_SELE(SuffixOf(CurrentCommand)))
            return SetErrorCodeA(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// MMEM:LOAD:CFGF, setting of a file name.
    /// </summary>
    internal static unsafe int SetMmemLoadCfgf(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        string Value = null;
        if (ReadTextValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, ref Value) != 0)
            return 1;
        // The file name is passed by value. A refusal sets SetErrorCodeA because no query pairs
        // with this setting.
        if (!RemoteStandalone.DotNetLink.S__MMEM_LOAD_CFGF(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeA(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// CALC:FEED, setting.
    /// </summary>
    internal static unsafe int SetCalcFeed(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        string Value = null;
        if (ReadTextValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, ref Value) != 0)
            return 1;
        // Value is passed by ref, so the link may change it, but the changed text is dropped. Only
        // success or refusal matters here.
        if (!RemoteStandalone.DotNetLink.S__CALC_FEED(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// CONF:ADDR, setting.
    /// </summary>
    internal static unsafe int SetConfAddr(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        string Value = null;
        if (ReadTextValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, ref Value) != 0)
            return 1;
        // A refusal sets SetErrorCodeC because QueryConfAddr is the query half of this pair.
        if (!RemoteStandalone.DotNetLink.S__CONF_ADDR(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// *IDN?, text answer.
    /// </summary>
    internal static unsafe int QueryIdn(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // &SetErrorCodeB is a function pointer to a static method. *IDN? has no setting, so the
        // code for a query alone applies.
        return AnswerText(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__IDN, &SetErrorCodeB);
    }

    /// <summary>
    /// *TST?, text answer.
    /// </summary>
    internal static unsafe int QueryTst(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerText(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__TST, &SetErrorCodeB);
    }

    /// <summary>
    /// CALC:FEED?, text answer.
    /// </summary>
    internal static unsafe int QueryCalcFeed(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // SetErrorCodeD is used because SetCalcFeed handles the setting half of this pair.
        return AnswerText(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__CALC_FEED, &SetErrorCodeD);
    }

    /// <summary>
    /// CONF:ADDR?, text answer.
    /// </summary>
    internal static unsafe int QueryConfAddr(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerText(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__CONF_ADDR, &SetErrorCodeD);
    }

    /// <summary>
    /// FETC:SUMM:EVM:ALL:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummEvmAllAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // Every FETC:SUMM query uses SetErrorCodeB, since none of them has a setting.
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_EVM_ALL_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:EVM:ALL:MAX?
    /// </summary>
    internal static unsafe int QueryFetcSummEvmAllMax(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_EVM_ALL_MAX, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:EVM:ALL:MIN?
    /// </summary>
    internal static unsafe int QueryFetcSummEvmAllMin(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_EVM_ALL_MIN, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:MER:ALL:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummMerAllAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_MER_ALL_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:POW:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummPowAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_POW_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:FERR:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummFerrAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_FERR_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:IQOF:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummIqofAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_IQOF_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:GIMB:AVER? and FETC:SUMM:GIMB?
    /// </summary>
    internal static unsafe int QueryFetcSummGimbAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // One handler serves both header forms, so both forms return the same value.
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_GIMB_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:QUAD:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummQuadAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_QUAD_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:SERR:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummSerrAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_SERR_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// FETC:SUMM:CRES:AVER?
    /// </summary>
    internal static unsafe int QueryFetcSummCresAver(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__FETC_SUMM_CRES_AVER, &SetErrorCodeB);
    }

    /// <summary>
    /// SENS:FREQ:CENT?
    /// </summary>
    internal static unsafe int QuerySensFreqCent(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // SetErrorCodeD is used because SetSensFreqCent sets the same value.
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__SENS_FREQ_CENT, &SetErrorCodeD);
    }

    /// <summary>
    /// SENS:SWE:TIM?
    /// </summary>
    internal static unsafe int QuerySensSweTim(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return AnswerDouble(_this, CurrentCommand, RemoteStandalone.DotNetLink.Q__SENS_SWE_TIM, &SetErrorCodeD);
    }

    /// <summary>
    /// SENS:FREQ:CENT, setting.
    /// </summary>
    internal static unsafe int SetSensFreqCent(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        double Value;
        // Argument 0 is parsed as a double. If parsing fails, 1 is returned and the link is never
        // called.
        if (ReadDoubleArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, 0, true) != 0)
            return 1;
        // A refusal sets SetErrorCodeC, the setting half of the pair whose query is
        // QuerySensFreqCent.
        if (!RemoteStandalone.DotNetLink.S__SENS_FREQ_CENT(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// SENS:SWE:TIM, setting.
    /// </summary>
    internal static unsafe int SetSensSweTim(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        double Value;
        if (ReadDoubleArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, 0, true) != 0)
            return 1;
        // A refusal follows the same pairing as SENS:FREQ:CENT, with QuerySensSweTim as the query
        // half.
        if (!RemoteStandalone.DotNetLink.S__SENS_SWE_TIM(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// DISP:WIND:TABL, setting.
    /// </summary>
    internal static unsafe int SetDispWindTabl(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        bool Value;
        if (ReadBoolArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, 0, true) != 0)
            return 1;
        // The parsed bool reaches the link unchanged, and a refusal uses the code for a paired
        // setting.
        if (!RemoteStandalone.DotNetLink.S__DISP_WIND_TABL(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// DISP:WIND:TABL?
    /// </summary>
    internal static unsafe int QueryDispWindTabl(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        bool Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        if (!RemoteStandalone.DotNetLink.Q__DISP_WIND_TABL(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        // The answer is the bool that the link left in Value, written by WriteBoolValue.
        return WriteBoolValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, Value, true);
    }

    /// <summary>
    /// INP:EATT:AUT, setting.
    /// </summary>
    internal static unsafe int SetInpEattAut(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        bool Value;
        if (ReadBoolArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, 0, true) != 0)
            return 1;
        if (!RemoteStandalone.DotNetLink.S__INP_EATT_AUT(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// INP:EATT:AUT?
    /// </summary>
    internal static unsafe int QueryInpEattAut(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        bool Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        if (!RemoteStandalone.DotNetLink.Q__INP_EATT_AUT(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        return WriteBoolValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, Value, true);
    }

    /// <summary>
    /// INP:ATT, setting.
    /// </summary>
    internal static unsafe int SetInpAtt(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        if (ReadIntArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, 0, true) != 0)
            return 1;
        if (!RemoteStandalone.DotNetLink.S__INP_ATT(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// INP:ATT?
    /// </summary>
    internal static unsafe int QueryInpAtt(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        if (!RemoteStandalone.DotNetLink.Q__INP_ATT(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        // This is answered as a plain integer, unlike FORM:DAT? and the other keyword queries,
        // which go through AnswerKeyword.
        return WriteIntValue((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, Value, true);
    }

    /// <summary>
    /// FORM:DAT, setting of ASCII, PACKED, REAL.
    /// </summary>
    internal static unsafe int SetFormDat(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        // Only ASCII, PACKED and REAL are accepted. Any other keyword, even one valid for another
        // command such as SING, becomes -224 before the link is called.
        if (ReadKeywordArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, _CHARCONST.IEC_CM_AUTO_ASCII, _CHARCONST.IEC_CM_AUTO_PACKED, _CHARCONST.IEC_CM_AUTO_REAL) != 0)
            return 1;
        // The code is passed as int here, while DISP:FORM and TRIG:SEQ:MOD narrow it to short.
        if (!RemoteStandalone.DotNetLink.S__FORM_DAT(Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// FORM:DAT?
    /// </summary>
    internal static unsafe int QueryFormDat(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        if (!RemoteStandalone.DotNetLink.Q__FORM_DAT(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        // The int code goes back out as keyword text when ConvertEnumToChar knows it.
        return AnswerKeyword(_this, CurrentCommand, Value);
    }

    /// <summary>
    /// DISP:FORM, setting of SPL, SING.
    /// </summary>
    internal static unsafe int SetDispForm(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        if (ReadKeywordArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, _CHARCONST.IEC_CM_AUTO_SPL, _CHARCONST.IEC_CM_AUTO_SING) != 0)
            return 1;
        // The enum code is narrowed to short, the type this link member takes. At this point Value
        // holds one of the two allowed codes.
        if (!RemoteStandalone.DotNetLink.S__DISP_FORM((short)Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// DISP:FORM?
    /// </summary>
    internal static unsafe int QueryDispForm(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        short Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        // The short result widens to int for AnswerKeyword without any change in value.
        if (!RemoteStandalone.DotNetLink.Q__DISP_FORM(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        return AnswerKeyword(_this, CurrentCommand, Value);
    }

    /// <summary>
    /// TRIG:SEQ:MOD, setting of IMMEDIATE, EXTERNAL, POWER.
    /// </summary>
    internal static unsafe int SetTrigSeqMod(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Value;
        if (ReadKeywordArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Value, _CHARCONST.IEC_CM_AUTO_IMMEDIATE, _CHARCONST.IEC_CM_AUTO_EXTERNAL, _CHARCONST.IEC_CM_AUTO_POWER) != 0)
            return 1;
        // This is the same narrowing to short as DISP:FORM, applied to one of the three allowed
        // trigger codes.
        if (!RemoteStandalone.DotNetLink.S__TRIG_SEQ_MOD((short)Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeC(_this, CurrentCommand);
        return 0;
    }

    /// <summary>
    /// TRIG:SEQ:MOD?
    /// </summary>
    internal static unsafe int QueryTrigSeqMod(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        short Value;
        if (ValidateNoArgumentsInFramework((SymeRel.CScpiSinkFramework*)_this, CurrentCommand) != 0)
            return 1;
        InitVal(&Value);
        if (!RemoteStandalone.DotNetLink.Q__TRIG_SEQ_MOD(ref Value, SuffixOf(CurrentCommand), SubServiceOf(CurrentCommand)))
            return SetErrorCodeD(_this, CurrentCommand);
        return AnswerKeyword(_this, CurrentCommand, Value);
    }

    /// <summary>
    /// TRAC:DAT? TRACEn: the values as an ASCII list, or as a block of 4-byte floats when the
    /// data format allows it.
    /// </summary>
    internal static unsafe int QueryTracDat(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int Trace;
        bool bOnlyAscii = false;
        double[] Value = null;
        // Argument 0 is the TRACEn keyword, and ReadSuffixArgument stores its number in Trace.
        if (ReadSuffixArgument((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, &Trace, 0, true) != 0)
            return 1;
        // The array holds two numbers, the header suffix first and the trace second: header suffix
        // 1 with TRACE2 gives {1, 2}. getDataFormat and Q__TRAC_DAT both receive this same array.
        int[] Suffix = new int[] { SuffixOf(CurrentCommand)[0], Trace };
        // The format is asked for first, so a refusal here ends the command before any data is
        // fetched.
        if (!RemoteStandalone.DotNetLink.getDataFormat(ref bOnlyAscii, Suffix, SubServiceOf(CurrentCommand)))
            return SetErrorCodeB(_this, CurrentCommand);
        InitVal(ref Value);
        if (!RemoteStandalone.DotNetLink.Q__TRAC_DAT(ref Value, Suffix, SubServiceOf(CurrentCommand)))
            return SetErrorCodeB(_this, CurrentCommand);
        // true means ASCII, so the doubles are written out unchanged as a list.
        if (bOnlyAscii)
        {
            // Pinning gives the writer a stable pointer for the duration of the call. An empty
            // array pins to a null pointer with a count of 0.
            fixed (double* values = Value)
                return WriteDoubleArray((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, values, Value.Length);
        }
        // Each value is narrowed to float, giving 4 bytes per value, so four values make a 16-byte
        // block. A double such as 0.1 becomes the nearest float.
        fixed (float* data = Array.ConvertAll(Value, value => (float)value))
            return WriteBinaryData((SymeRel.CScpiSinkFramework*)_this, CurrentCommand, (sbyte*)data, Value.Length * 4, true);
    }
}
