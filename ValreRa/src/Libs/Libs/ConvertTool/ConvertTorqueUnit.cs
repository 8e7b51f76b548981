/*
 * Converts torque between newton-metres and kgf·cm, kgf·m, lbf·in and lbf·ft using fixed rounded
 * factors. A round trip is therefore close but not exact: 1 N·m to kgf·cm and back gives 10.197 ×
 * 0.09807 ≈ 1.00002.
 */
namespace ValreRa.Libs.Libs.ConvertTool
{
    public class ConvertTorqueUnit
    {
        #region Nm to unit
        public static double Nm2KgfCm(double nm)
        {
            return nm * 10.197;
        }

        public static double Nm2KgfM(double nm)
        {
            // kgf·m is derived through kgf·cm, since 100 kgf·cm make one kgf·m.
            return Nm2KgfCm(nm) / 100;
        }

        public static double Nm2LbfIn(double nm)
        {
            return nm * 8.85;
        }

        public static double Nm2LbfFt(double nm)
        {
            return nm * 0.737562;
        }
        #endregion

        #region unit to Nm
        public static double KgfCm2Nm(double kgfCm)
        {
            return kgfCm * 0.09807;
        }

        public static double KgfM2Nm(double kgfM)
        {
            // Reuses the kgf·cm factor: 1 kgf·m gives 0.09807 × 100 = 9.807 N·m.
            return KgfCm2Nm(kgfM) * 100;
        }

        public static double LbfIn2Nm(double lbfIn)
        {
            return lbfIn * 0.112994;
        }

        public static double LbfFt2Nm(double lbfFt)
        {
            return lbfFt * 1.355818;
        }
        #endregion
    }
}
