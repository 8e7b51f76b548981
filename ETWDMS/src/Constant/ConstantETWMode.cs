using System;

namespace ETWDMS.Constant
{
    public class ConstantETWMode
    {
        public static readonly String SIMP_MODE = "Simp";
        public static readonly String PROD_MODE = "Prod";
        /// <summary>
        /// Array position matches ETWMode, so SIMP_MODE (0) maps to "Simp".
        /// </summary>
        public static readonly String[] ETWModes = new String[] { SIMP_MODE, PROD_MODE };
        public enum ETWMode
        {
            SIMP_MODE = 0, PROD_MODE = 1, UNKNOWN = 99,
            /// <summary>
            /// A simple-mode record (mode byte 0); with torque limits it is a target record.
            /// </summary>
            TARGET_MODE = SIMP_MODE
        }
    }
}
