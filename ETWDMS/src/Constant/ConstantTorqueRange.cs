/*
 * Fixed torque ranges, one per letter, each built from two numbers passed to
 * ETWParameter.ETWTorqueRange. The letters run A, B, D, F and so on, skipping C, E, G and the
 * other letters between them.
 */
using ETWParameter = ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Constant
{
    public class ConstantTorqueRange
    {
        /// <summary>
        /// 1.3 needs no d suffix, because it is already a double literal.
        /// </summary>
        public static readonly ETWParameter.ETWTorqueRange A = new ETWParameter.ETWTorqueRange(1.3, 28d);
        /// <summary>
        /// From B to T the second number is five times the first, for example 5 and 25; A does not
        /// follow this, since 28 is about 21.5 times 1.3.
        /// </summary>
        public static readonly ETWParameter.ETWTorqueRange B = new ETWParameter.ETWTorqueRange(5d, 25d);
        public static readonly ETWParameter.ETWTorqueRange D = new ETWParameter.ETWTorqueRange(10d, 50d);
        public static readonly ETWParameter.ETWTorqueRange F = new ETWParameter.ETWTorqueRange(20d, 100d);
        public static readonly ETWParameter.ETWTorqueRange H = new ETWParameter.ETWTorqueRange(40d, 200d);
        public static readonly ETWParameter.ETWTorqueRange J = new ETWParameter.ETWTorqueRange(68d, 340d);
        public static readonly ETWParameter.ETWTorqueRange L = new ETWParameter.ETWTorqueRange(120d, 600d);
        public static readonly ETWParameter.ETWTorqueRange N = new ETWParameter.ETWTorqueRange(160d, 800d);
        public static readonly ETWParameter.ETWTorqueRange P = new ETWParameter.ETWTorqueRange(200d, 1000d);
        public static readonly ETWParameter.ETWTorqueRange R = new ETWParameter.ETWTorqueRange(300d, 1500d);
        public static readonly ETWParameter.ETWTorqueRange T = new ETWParameter.ETWTorqueRange(400d, 2000d);
    }
}
