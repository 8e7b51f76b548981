/*
 * Four labels for the function choice; T_ONLY has the same text as ConstantProdMode.T_ONLY.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantFunction
    {
        public static readonly String T_A_PSET = "T+A+pset";
        public static readonly String QUALIFY = "Qualify";
        public static readonly String T_ONLY = "T only";
        public static readonly String T_A = "T+A";
    }
}
