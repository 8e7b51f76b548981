/*
 * Display names and numeric codes for the modes Peak, Trace and Target.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantSimpMode
    {
        public static readonly String PEAK = "Peak";
        public static readonly String TRACE = "Trace";
        public static readonly String TARGET = "Target";
        /// <summary>
        /// The positions match enum values 0 to 2; UNKNOWN (99) is outside the array.
        /// </summary>
        public static readonly String[] SimpModes = new String[] { PEAK, TRACE, TARGET };
        public enum SimpMode
        {
            PEAK = 0, TRACE = 1, TARGET = 2, UNKNOWN = 99
        }
    }
}
