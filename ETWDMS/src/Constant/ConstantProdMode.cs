/*
 * Display names and numeric codes for the production mode.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantProdMode
    {
        public static readonly String SIMPLE = "Simple";
        public static readonly String T_ONLY = "T only";
        public static readonly String A_ONLY = "A only";
        public static readonly String T_A_BOTH = "T&A both";
        /// <summary>
        /// Each name sits at the position of its enum value, 0 to 3, so T_A_BOTH is at 3; UNKNOWN
        /// (99) has no name.
        /// </summary>
        public static readonly String[] ProdModes = new String[] { SIMPLE, T_ONLY, A_ONLY, T_A_BOTH };
        public enum ProdMode
        {
            SIMPLE = 0, T_ONLY = 1, A_ONLY = 2, T_A_BOTH = 3, UNKNOWN = 99
        }
    }
}
