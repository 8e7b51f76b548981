/*
 * Fixed text labels for the connection type, plus a label for when there is no data.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantConnection
    {
        public static readonly String CABLE = "Cable";
        public static readonly String WIRELESS = "Wireless";
        public static readonly String NO_DATA = "No data";
    }
}
