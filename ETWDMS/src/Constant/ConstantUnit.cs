/*
 * Display names and numeric codes for the torque unit.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantUnit
    {
        public static readonly String N_M = "N.m";
        public static readonly String LBF_IN = "lbf.in";
        public static readonly String LBF_FT = "lbf.ft";
        public static readonly String KGF_CM = "kgf.cm";
        public static readonly String KGF_M = "kgf.m";
        /// <summary>
        /// Each name's position equals its enum value, 0 to 4, so N.m is at 0 and kgf.m is at 4;
        /// UNKNOWN (99) falls outside.
        /// </summary>
        public static readonly String[] TorqueUnits = new String[] { N_M, LBF_IN, LBF_FT, KGF_CM, KGF_M };
        public enum TorqueUnit
        {
            N_M = 0, LBF_IN = 1, LBF_FT = 2, KGF_CM = 3, KGF_M = 4, UNKNOWN = 99
        }
    }
}
