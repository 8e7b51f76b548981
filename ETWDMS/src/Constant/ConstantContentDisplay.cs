/*
 * Names for the full and simplified content display options, kept in that order in
 * ContentDisplays.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantContentDisplay
    {
        public static readonly String FULL = "Full";
        public static readonly String SIMPLIFIED = "Simplified";
        public static readonly String[] ContentDisplays = new String[] { FULL, SIMPLIFIED };
    }
}
