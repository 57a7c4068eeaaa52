/*
 * Declares the one contract through which callers read and write settings and fetch results by
 * name, with one member per setting or action. Members prefixed Q__ hand a value back through a
 * ref parameter. Members prefixed S__ mostly take the new value by value, or take no value at all.
 * Every member returns a bool marked to marshal as one byte and takes an int[] Suffix, and all but
 * S__DISP_WIND_SELE also take an int SubServiceID. The interface holds no state and fixes no order
 * of calls, so any such rule belongs to the implementing class.
 */
using System.Runtime.InteropServices;

namespace RemoteKernel
{
    /// <summary>
    /// Implementers must supply every member, including both overloads of Q__FORM_DAT and of
    /// Q__TRAC_DAT, because the interface declares no default bodies. Adding a member here
    /// therefore stops every existing implementation from compiling until it supplies that member
    /// too. Most settings come as a Q__/S__ pair whose value types match, so changing the type on
    /// one half of a pair means changing the other half to keep callers consistent.
    /// </summary>
    public interface SCPILink
    {
        /// <summary>
        /// The return attribute, repeated on every member, makes the bool result travel as a single
        /// byte when a call crosses a native boundary, instead of the wider default bool layout;
        /// between managed callers and implementers it changes nothing. getDataFormat does not
        /// follow the Q__/S__ naming, but it has the query shape. The flag comes back through
        /// bOnlyAscii, which must be assigned before the call because it is passed by ref, and it
        /// is separate from the returned bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool getDataFormat(ref bool bOnlyAscii, int[] Suffix, int SubServiceID);

        /// <summary>
        /// Q__IDN and Q__TST return text through the ref string fValue. As with any ref argument,
        /// the caller's variable must be definitely assigned first, for example to null. It should
        /// be read only after the call, because the implementation may replace it with another
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__IDN(ref string fValue, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TST(ref string fValue, int[] Suffix, int SubServiceID);
        /// <summary>
        /// S__RST carries no value, only Suffix and SubServiceID, and S__INIT_IMM, S__INIT_REFR,
        /// S__SYST_PRES and S__HCOP_IMM have the same shape. For these the call itself is the whole
        /// request and the returned bool is the only thing that comes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__RST(int[] Suffix, int SubServiceID);
        /// <summary>
        /// S__TRG is a set member, but it passes its string by ref, unlike S__CONF_ADDR or the
        /// S__MMEM_ members. The implementation can therefore overwrite the caller's variable, so a
        /// caller that still needs the string it sent should keep a second reference to it before
        /// the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRG(ref string fValue, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INIT_IMM(int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INIT_REFR(int[] Suffix, int SubServiceID);
        /// <summary>
        /// Q__FORM_DAT is overloaded on the ref type alone. A ref argument must match the parameter
        /// type exactly, so the variable's declared type picks the overload: an int variable binds
        /// here and a short variable binds to the next declaration. A long variable fails to
        /// compile rather than converting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FORM_DAT(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FORM_DAT(ref short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Only an int setter exists, so a value read through the short overload can be passed
        /// straight back: a short holding 2 widens implicitly to the int 2 here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__FORM_DAT(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SYST_PRES(int[] Suffix, int SubServiceID);
        /// <summary>
        /// Both halves of CALC_FEED pass fValue by ref. As with S__TRG, the set call can change the
        /// caller's string, so the caller reads the variable again after S__CALC_FEED if it depends
        /// on the value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CALC_FEED(ref string fValue, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CALC_FEED(ref string fValue, int[] Suffix, int SubServiceID);
        /// <summary>
        /// S__DISP_WIND_SELE is the only member without a SubServiceID parameter. Apart from the
        /// call itself it receives nothing but Suffix, so an implementation cannot tell
        /// sub-services apart for this call from its arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__DISP_WIND_SELE(int[] Suffix);
        /// <summary>
        /// Boolean settings pair a ref bool query with a setter whose bool is marked U1, so the
        /// flag given to S__DISP_WIND_TABL travels as one byte across a native boundary. The same
        /// pairing repeats for the later flag settings in the TRIG_SEQ_, CONF_SYMB_GUAR_, SENS_ and
        /// INP_ groups.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__DISP_WIND_TABL(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__DISP_WIND_TABL([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Double settings pair a ref double query with a double setter. An int argument converts
        /// implicitly, so S__DISP_WIND_TRAC_Y_SCAL_RLEV_RF(5, suffix, id) sends 5.0, but the query
        /// still needs a variable declared as double.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__DISP_WIND_TRAC_Y_SCAL_RLEV_RF(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__DISP_WIND_TRAC_Y_SCAL_RLEV_RF(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__DISP_WIND_TRAC_Y_SCAL_RLEV_OFFS(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__DISP_WIND_TRAC_Y_SCAL_RLEV_OFFS(double Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Short settings accept in-range constant ints without a cast: S__DISP_FORM(3, suffix, id)
        /// compiles because the constant 3 fits in a short. An int variable needs an explicit
        /// (short) cast, and in an unchecked context casting 40000 gives -25536, because 40000
        /// minus 65536 is -25536.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__DISP_FORM(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__DISP_FORM(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The Q__FETC_SUMM_ members come in groups of three, AVER, MIN and MAX, and each is a
        /// read-only double query with no S__ counterpart. The order of MIN and MAX differs between
        /// groups, which makes no difference to C# callers because they bind by name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_ALL_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_ALL_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_ALL_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_MER_ALL_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_MER_ALL_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_MER_ALL_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_PIL_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_PIL_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_PIL_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_DAT_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_DAT_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_EVM_DAT_MIN(ref double Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The FERR through CRES groups keep the same three-member shape. A caller that collects a
        /// whole group makes three separate calls and has to check each returned bool on its own,
        /// because nothing in the signatures ties the three results together.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_FERR_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_FERR_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_FERR_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_GIMB_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_GIMB_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_GIMB_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_IQOF_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_IQOF_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_IQOF_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_POW_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_POW_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_POW_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_QUAD_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_QUAD_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_QUAD_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_SERR_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_SERR_MAX(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_SERR_MIN(ref double Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// CRES ends the summary block. Its eleven groups give 33 double queries in all, each
        /// needing its own double variable or a reused one that is read before the next call
        /// overwrites it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_CRES_AVER(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_CRES_MIN(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__FETC_SUMM_CRES_MAX(ref double Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Q__TRAC_DAT is overloaded on ref string versus ref double[]. As with Q__FORM_DAT, the
        /// declared type of the caller's variable chooses the overload, so the result can be asked
        /// for either as text or as an array of doubles.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRAC_DAT(ref string fValue, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The array is passed by ref, so the implementation can hand back a different array
        /// instance, possibly of another length. Callers should read Length from the variable after
        /// the call and not use an array reference taken before it; a variable set to null meets
        /// the ref rule.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRAC_DAT(ref double[] Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRAC_IQ_SRAT(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRAC_IQ_SRAT(double Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Value types vary within the TRIG_SEQ_ settings: MOD and PORT use short, HOLD and the two
        /// LEV members use double, and LEV_POW_AUT uses bool. In each pair the setter takes the
        /// same type as its query's ref parameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_MOD(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_MOD(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_HOLD(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_HOLD(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_LEV_POW(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_LEV_POW(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_LEV_EXT(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_LEV_EXT(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_LEV_POW_AUT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_LEV_POW_AUT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__TRIG_SEQ_PORT(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__TRIG_SEQ_PORT(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Q__CONF_ADDR names its ref string Value, not fValue. Its setter takes the string by
        /// value, so unlike S__TRG, S__CONF_ADDR cannot change the caller's variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_ADDR(ref string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_ADDR(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_POW_AUT_SWE_TIM(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_POW_AUT_SWE_TIM(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYST_MAN(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYST_MAN(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The CONF_SYMB_ and CONF_PRE_ counts and offsets are int pairs. A long value must be cast
        /// explicitly, and in an unchecked context casting 3000000000 gives -1294967296, which is
        /// 3000000000 minus 4294967296.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYMB_NFFT(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYMB_NFFT(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYMB_NGU(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYMB_NGU(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_PRE_BLEN(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_PRE_BLEN(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_PRE_FOFF(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_PRE_FOFF(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_POW_AUT(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_POW_AUT(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYMB_GUAR_MOD(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYMB_GUAR_MOD(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The three CONF_SYMB_GUAR_ settings use three different types: MOD is short, PER is bool
        /// and NSYM is int. A caller cannot reuse one query variable across them, and a value meant
        /// for one will not bind to another by accident.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYMB_GUAR_PER(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYMB_GUAR_PER([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_SYMB_GUAR_NSYM(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_SYMB_GUAR_NSYM(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_RTO_CHAN(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_RTO_CHAN(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__CONF_INST_TYP(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__CONF_INST_TYP(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Every UNIT_ member carries a short in both directions, so one short variable can serve
        /// all six queries if each result is used before the next call overwrites it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_EVM(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_EVM(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_SAX(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_SAX(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_CAX(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_CAX(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_TAX(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_TAX(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_FAX(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_FAX(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__UNIT_IRES(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__UNIT_IRES(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The center frequency is a double pair. Any int literal converts to the setter's double
        /// exactly, since every int value fits in a double without rounding.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_FREQ_CENT(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_FREQ_CENT(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_SWAP(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_SWAP([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_SWE_TIM(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_SWE_TIM(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_FORM_BURS(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_FORM_BURS([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_FORM_MAXF(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_FORM_MAXF(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_FORM_NOFS(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_FORM_NOFS(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_TSYN(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_TSYN(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_FSYN(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_FSYN(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_MDET(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_MDET(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_FFTS(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_FFTS(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_AMOD(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_AMOD(short Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The GFDM_FILT_ settings use short, double and int, and the UFMC_FILT_ pair that follows
        /// uses int and double. As elsewhere, each setter's parameter type matches its query's, so
        /// the type of a read value can be passed straight back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_GFDM_FILT_TYP(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_GFDM_FILT_TYP(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_GFDM_FILT_ROF(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_GFDM_FILT_ROF(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_GFDM_FILT_OLAP(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_GFDM_FILT_OLAP(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_UFMC_FILT_LENG(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_UFMC_FILT_LENG(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_UFMC_FILT_SBAT(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_UFMC_FILT_SBAT(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_COFF(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_COFF(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_CDD(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_CDD(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_COMP_CHAN(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_COMP_CHAN([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_IQ_DITH_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_IQ_DITH_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_IQ_LPAS_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_IQ_LPAS_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// SENS_TRAC_LEV, SENS_TRAC_PHAS and SENS_TRAC_TIM are three separate bool pairs. Changing
        /// several of them takes one S__ call each, and each returned bool is checked on its own.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_TRAC_LEV(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_TRAC_LEV([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_TRAC_PHAS(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_TRAC_PHAS([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_TRAC_TIM(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_TRAC_TIM([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_VOLT_IQ_RANG(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_VOLT_IQ_RANG(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_VOLT_RTO_RANG(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_VOLT_RTO_RANG(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_EVMC_FAV(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_EVMC_FAV(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__SENS_DEM_EVMC_NORM(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__SENS_DEM_EVMC_NORM(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_IQ_BAL_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_IQ_BAL_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_IQ_IMP(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_IQ_IMP(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_EATT_AUT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_EATT_AUT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_EATT_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_EATT_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_FILT_YIG_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_FILT_YIG_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// INP_ATT and INP_EATT are int pairs, distinct from the bool pairs INP_EATT_AUT and
        /// INP_EATT_STAT above. Passing true to S__INP_EATT does not compile because bool has no
        /// conversion to int, but an int sent to the wrong int member would compile without
        /// complaint.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_ATT(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_ATT(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_EATT(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_EATT(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_DIQ_SRAT(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_DIQ_SRAT(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_DIQ_RANG_UPP(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_DIQ_RANG_UPP(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_SEL(ref short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_SEL(short Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_FILT_CHAN_BAND(ref double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_FILT_CHAN_BAND(double Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_FILT_CHAN_ORD(ref int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_FILT_CHAN_ORD(int Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__INP_FILT_CHAN_STAT(ref bool Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__INP_FILT_CHAN_STAT([MarshalAs(UnmanagedType.U1)] bool Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// The S__MMEM_ members take one string by value, so the implementation cannot change the
        /// caller's variable. Only MMEM_NAM has a Q__ counterpart; the other five string members
        /// here are set-only.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_LOAD_STAT(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_STOR_STAT(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_LOAD_CFGF(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_LOAD_IQ_STAT(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_STOR_IQ_STAT(string Value, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_STOR_DEM_STAT(string Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// Q__MMEM_NAM is the only MMEM query and returns its string through fValue, while
        /// S__MMEM_NAM below sets it by value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool Q__MMEM_NAM(ref string fValue, int[] Suffix, int SubServiceID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__MMEM_NAM(string Value, int[] Suffix, int SubServiceID);
        /// <summary>
        /// S__HCOP_IMM ends the interface with the same no-value shape as S__RST: only Suffix and
        /// SubServiceID are passed, and the returned bool is the only result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool S__HCOP_IMM(int[] Suffix, int SubServiceID);
    }
}
