/*
 * Display names and numeric codes for the alert levels, from Off up to High.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantAlertMethod
    {
        public static readonly String HIGH = "High";
        public static readonly String MID = "Mid";
        public static readonly String LOW = "Low";
        public static readonly String OFF = "Off";
        /// <summary>
        /// The order OFF, LOW, MID, HIGH matches enum values 0 to 3, so a value picks its name by
        /// position; UNKNOWN (99) has no entry.
        /// </summary>
        public static readonly String[] AlertMethods = new String[] { OFF, LOW, MID, HIGH, };
        public enum AlertMethod
        {
            HIGH = 3, MID = 2, LOW = 1, OFF = 0, UNKNOWN = 99
        }

    }
}
