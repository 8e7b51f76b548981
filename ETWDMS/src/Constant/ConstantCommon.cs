/*
 * Shared constants for the data provider, date text, reply framing, error codes, heartbeat timing
 * and storage mode.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantCommon
    {
        public static readonly String DataProviderName_SQLite = "System.Data.SQLite.EF6";
        /// <summary>
        /// Index 1 holds the SQLite provider name and index 0 holds a placeholder label.
        /// </summary>
        public static readonly String[] DataProviderNames = new String[] { "Unknown", DataProviderName_SQLite };
        /// <summary>
        /// Uses the 24-hour clock and gives 19 characters, with seconds.
        /// </summary>
        public static readonly String DatetimeFormat = "yyyy-MM-dd HH:mm:ss"; 
        /// <summary>
        /// NOT_YET comes first, so it is the default value of a new reply state.
        /// </summary>
        public enum ReplyState
        {
            NOT_YET, REPLIED, ERROR, INCORRECT
        }
        public static readonly int REPLY_OFFSET = 3;
        public static readonly int CRC16_LEN = 2;
        public static readonly int DEF_BAUD_RATE = 115200;
        public static readonly int DEF_RETRY_TIMES = 100;
        public static readonly int DEF_RETRY_INTERVAL = 10;
        public static readonly int SLAVE_ADDR = 2;

        /* Responses Error */
        public enum ErrorCode
        {
            /// <summary>
            /// NONE is 0, E1 to EA run from 225 to 234 in steps of one, and CRC_ERR follows at 235.
            /// </summary>
            NONE = 0,
            E1 = 225,
            E2 = 226,
            E3 = 227,
            E4 = 228,
            E5 = 229,
            E6 = 230,
            E7 = 231,
            E8 = 232,
            E9 = 233,
            EA = 234,
            CRC_ERR = 235,
        }
        public static readonly int ERR_CODE_LEN = 4;
        public static readonly int MIN_CODE_LEN = 4;
        public static readonly int CODE_LEN_BYTE_INDEX = 2;
        public static readonly int ERR_BYTE_INDEX = 1;
        public static readonly int ERR_BYTE_LEN = 1;
        public static readonly int CHK_CODE_LEN = 2;
        public enum OperatingResult
        {
            Ready, Success, Exception, Failed
        }

        public static readonly int HB_INTERVAL = 5000;

        public static readonly decimal T_USL_MIN_RATE = 1.04m;
        public static readonly decimal A_USL_AUTO_RISE = 5m;

        /// <summary>
        /// File is 0 and SQLite is 1. AppConfig parses the stored number into this enum and falls
        /// back to File when the value is missing or bad.
        /// </summary>
        public enum DataStorageMode
        {
            File, SQLite
        }
    }
}
