/*
 * Declares 77 named int constants in one enum, numbered consecutively from 1 to 77 with no gaps
 * and no member equal to 0.
 */
namespace RemoteKernel
{
    /// <summary>
    /// No underlying type is given, so it is int. The default value 0 matches no member, so
    /// default(_CHARCONST) fails Enum.IsDefined and its ToString gives "0". A cast from any int
    /// outside 1..77 still succeeds without error.
    /// </summary>
    public enum _CHARCONST
    {
        IEC_CM_AUTO_MINIMUM = 1,
        IEC_CM_AUTO_MAXIMUM = 2,
        IEC_CM_AUTO_UP = 3,
        IEC_CM_AUTO_DOWN = 4,
        IEC_CM_AUTO_DEFAULT = 5,
        IEC_CM_AUTO_ON = 6,
        IEC_CM_AUTO_OFF = 7,
        IEC_CM_AUTO_ALL = 8,
        IEC_CM_AUTO_DL = 9,
        IEC_CM_AUTO_UL = 10,
        IEC_CM_AUTO_SPL = 11,
        IEC_CM_AUTO_SING = 12,
        IEC_CM_AUTO_SHORT = 13,
        IEC_CM_AUTO_LONG = 14,
        IEC_CM_AUTO_AUTO = 15,
        IEC_CM_AUTO_PIL = 16,
        IEC_CM_AUTO_PILPAY = 17,
        IEC_CM_AUTO_PAY = 18,
        IEC_CM_AUTO_EXTERNAL = 19,
        IEC_CM_AUTO_IMMEDIATE = 20,
        IEC_CM_AUTO_POWER = 21,
        IEC_CM_AUTO_NONE = 22,
        IEC_CM_AUTO_DAT = 23,
        IEC_CM_AUTO_CFG = 24,
        IEC_CM_AUTO_SYM = 25,
        IEC_CM_AUTO_CARR = 26,
        IEC_CM_AUTO_TGPP = 27,
        IEC_CM_AUTO_RF = 28,
        IEC_CM_AUTO_AIQ = 29,
        IEC_CM_AUTO_DIQ = 30,
        IEC_CM_AUTO_FILE = 31,
        IEC_CM_AUTO_LOW = 32,
        IEC_CM_AUTO_HIGH = 33,
        /// <summary>
        /// TRACE1 to TRACE4 are consecutive (34 to 37), so TRACE n equals 33 + n; for example,
        /// TRACE3 is 36.
        /// </summary>
        IEC_CM_AUTO_TRACE1 = 34,
        IEC_CM_AUTO_TRACE2 = 35,
        IEC_CM_AUTO_TRACE3 = 36,
        IEC_CM_AUTO_TRACE4 = 37,
        IEC_CM_AUTO_DB = 38,
        IEC_CM_AUTO_PCT = 39,
        IEC_CM_AUTO_S = 40,
        IEC_CM_AUTO_HZ = 41,
        IEC_CM_AUTO_SAM = 42,
        IEC_CM_AUTO_SRAT = 43,
        IEC_CM_AUTO_CSP = 44,
        IEC_CM_AUTO_PREAM = 45,
        IEC_CM_AUTO_CP = 46,
        IEC_CM_AUTO_ASCII = 47,
        IEC_CM_AUTO_PACKED = 48,
        IEC_CM_AUTO_REAL = 49,
        IEC_CM_AUTO_NORMAL = 50,
        IEC_CM_AUTO_SWAPPED = 51,
        IEC_CM_AUTO_ONCE = 52,
        IEC_CM_AUTO_CONV = 53,
        IEC_CM_AUTO_GU2 = 54,
        /// <summary>
        /// CH1 to CH4 run from 55 to 58, so CH n equals 54 + n.
        /// </summary>
        IEC_CM_AUTO_CH1 = 55,
        IEC_CM_AUTO_CH2 = 56,
        IEC_CM_AUTO_CH3 = 57,
        IEC_CM_AUTO_CH4 = 58,
        IEC_CM_AUTO_RMSPD = 59,
        IEC_CM_AUTO_RMSDAT = 60,
        IEC_CM_AUTO_RMSPIL = 61,
        IEC_CM_AUTO_PPD = 62,
        IEC_CM_AUTO_PDAT = 63,
        IEC_CM_AUTO_PPIL = 64,
        IEC_CM_AUTO_MS = 65,
        IEC_CM_AUTO_RMS = 66,
        /// <summary>
        /// PORT1 to PORT3 run from 67 to 69, so PORT n equals 66 + n.
        /// </summary>
        IEC_CM_AUTO_PORT1 = 67,
        IEC_CM_AUTO_PORT2 = 68,
        IEC_CM_AUTO_PORT3 = 69,
        IEC_CM_AUTO_SPA = 70,
        IEC_CM_AUTO_RTX = 71,
        IEC_CM_AUTO_LIN = 72,
        IEC_CM_AUTO_RRC = 73,
        IEC_CM_AUTO_RC = 74,
        IEC_CM_AUTO_OFDM = 75,
        IEC_CM_AUTO_GFDM = 76,
        /// <summary>
        /// This is the highest value. Appending after it keeps the existing numbers, but inserting
        /// earlier shifts every later member's integer.
        /// </summary>
        IEC_CM_AUTO_UFMC = 77
    }
}
