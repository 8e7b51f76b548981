/*
 * Keeps a torque range as a minimum and a maximum, and produces copies converted to other torque
 * units or a text label. The property setters clamp each end against the other, but the
 * constructor does not. ToSpecifiedTorqueRange picks the converter, and ToString then formats its
 * result.
 */
using ETWDMS.Constant;
using System;
using static ETWDMS.Constant.ConstantUnit;

namespace ETWDMS.Entities.ETWParameter {
    public class ETWTorqueRange {

        private double minValue;
        /// <summary>
        /// A fresh range runs from 0 to Double.MaxValue, so the first MinValue set is accepted as
        /// given.
        /// </summary>
        private double maxValue = Double.MaxValue;

        /// <summary>
        /// Setter order matters. On a fresh range, MaxValue = 10 then MinValue = 20 leaves 10 to
        /// 10, while MinValue = 20 then MaxValue = 10 leaves 20 to 20.
        /// </summary>
        public double MinValue {
            get { return minValue; }
            set { minValue = Math.Min(value, maxValue); }
        }
        public double MaxValue {
            get { return maxValue; }
            set { maxValue = Math.Max(value, MinValue); }
        }

        public ETWTorqueRange() { }
        /// <summary>
        /// Stores both values as given without clamping, so a minimum above the maximum is kept.
        /// </summary>
        public ETWTorqueRange(double minValue, double maxValue) {
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        /// <summary>
        /// Returns this same instance rather than a copy, so changes made to the result also change
        /// the original.
        /// </summary>
        public ETWTorqueRange ToNMTorqueRange() => this;
        public ETWTorqueRange ToLbfInTorqueRange() =>
            new ETWTorqueRange(ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2LbfIn(MinValue),
                ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2LbfIn(MaxValue));
        public ETWTorqueRange ToLbfFtTorqueRange() =>
            new ETWTorqueRange(ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2LbfFt(MinValue),
                ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2LbfFt(MaxValue));
        public ETWTorqueRange ToKgfCmTorqueRange() =>
            new ETWTorqueRange(ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2KgfCm(MinValue),
                ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2KgfCm(MaxValue));
        public ETWTorqueRange ToKgfMTorqueRange() =>
            new ETWTorqueRange(ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2KgfM(MinValue),
                ValreRa.Libs.Libs.ConvertTool.ConvertTorqueUnit.Nm2KgfM(MaxValue));

        /// <summary>
        /// N_M and any unit not listed fall to the default and return the range unchanged.
        /// </summary>
        public ETWTorqueRange ToSpecifiedTorqueRange(TorqueUnit torqueUnit) {
            switch (torqueUnit) {
                case TorqueUnit.LBF_IN:
                    return ToLbfInTorqueRange();
                case TorqueUnit.LBF_FT:
                    return ToLbfFtTorqueRange();
                case TorqueUnit.KGF_CM:
                    return ToKgfCmTorqueRange();
                case TorqueUnit.KGF_M:
                    return ToKgfMTorqueRange();
                default:
                    return ToNMTorqueRange();
            }
        }
        /// <summary>
        /// Both ends show one decimal, so a 1.2 to 10 range in N_M gives "1.2-10.0"; the conversion
        /// runs twice, once for each end.
        /// </summary>
        public string ToString(TorqueUnit torqueUnit = TorqueUnit.N_M) =>
            string.Format("{0}-{1}",
                ToSpecifiedTorqueRange(torqueUnit).MinValue.ToString("0.0"),
                ToSpecifiedTorqueRange(torqueUnit).MaxValue.ToString("0.0"));
    }
}
