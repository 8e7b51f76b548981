/*
 * Holds one preset's settings: index, job count, direction, production mode, and angle and torque
 * limits.
 */
using ETWDMS.Constant;
using static ETWDMS.Constant.ConstantClockwise;
using static ETWDMS.Constant.ConstantProdMode;

namespace ETWDMS.Entities.ETWParameter {
    public class ETWPreset {
        public int Index { get; set; }
        private int numOfJobs;

        /// <summary>
        /// Any value below 1 is stored as 1, so 0 or -5 become 1; a new preset still reads 0 until
        /// NumOfJobs is assigned.
        /// </summary>
        public int NumOfJobs {
            get { return numOfJobs; }
            set { numOfJobs = value < 1 ? 1 : value; }
        }
        public Direction Direction { get; set; }
        public ProdMode Mode { get; set; }

        public double AngleLSL { get; set; }
        public double AngleUSL { get; set; }
        public double TorqueLSL { get; set; }
        public double TorqueUSL { get; set; }

        public ETWPreset() { }
    }
}
