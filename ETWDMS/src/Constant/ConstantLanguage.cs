/*
 * Display names and numeric codes for the interface language.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantLanguage
    {
        public static readonly String USA = "USA";
        public static readonly String CHINESE = "Chinese";
        /// <summary>
        /// USA at 0 and CHINESE at 1 match their enum values, so a value gives its name by
        /// position.
        /// </summary>
        public static readonly String[] Languages = new String[] { USA, CHINESE };
        public enum Language
        {
            USA = 0, CHINESE = 1, UNKNOWN = 99
        }
    }
}
