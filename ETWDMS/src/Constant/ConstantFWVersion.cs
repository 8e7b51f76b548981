/*
 * Firmware version strings for 1.1 and 1.2.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantFWVersion
    {
        public static readonly String V1_1 = "1.1";
        public static readonly String V1_2 = "1.2";
    }
}
