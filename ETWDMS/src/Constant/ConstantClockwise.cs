/*
 * Display names and numeric codes for the direction of turn.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantClockwise
    {
        public static readonly String CLOCKWISE = "CW";
        public static readonly String COUNTERCLOCKWISE = "CCW";
        public static readonly String STOP = "-";
        /// <summary>
        /// Positions 0 to 2 line up with CLOCKWISE, COUNTERCLOCKWISE and NONE, whose text is "-";
        /// UNKNOWN (99) has no entry.
        /// </summary>
        public static readonly String[] Directions = new String[] { CLOCKWISE, COUNTERCLOCKWISE, STOP};
        public enum Direction
        {
            CLOCKWISE = 0, COUNTERCLOCKWISE = 1, NONE = 2, UNKNOWN = 99
        }
    }
}
