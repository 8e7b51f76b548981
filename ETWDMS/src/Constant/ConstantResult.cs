/*
 * Names and numeric codes for a measured result: Stop, Low, Pass or Over.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantResult
    {
        public static readonly String STOP = "Stop";
        public static readonly String LOW = "Low";
        public static readonly String PASS = "Pass";
        public static readonly String OVER = "Over";
        /// <summary>
        /// The order follows enum values 0 to 3, so PASS is at 2; UNKNOWN (99) has no entry.
        /// </summary>
        public static readonly String[] Results = new String[] { STOP, LOW, PASS, OVER };
        public enum Result
        {
            STOP = 0, LOW = 1, PASS = 2, OVER = 3, UNKNOWN = 99
        }
    }
}
