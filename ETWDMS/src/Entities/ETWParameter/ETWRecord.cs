/*
 * Holds one measurement record from the device and turns it into an all-string row for display.
 * ETWRecord sorts by Index in descending order through CompareTo. ToRecordObject builds an
 * ETWRecordObject, using lookup arrays from the constant classes for the mode, direction, unit and
 * result text. It puts dashes where a value is zero or the mode is UNKNOWN.
 */
using ETWDMS.Constant;
using System;
using System.Linq;
using static ETWDMS.Constant.ConstantETWMode;
using static ETWDMS.Constant.ConstantClockwise;
using static ETWDMS.Constant.ConstantResult;
using static ETWDMS.Constant.ConstantUnit;

namespace ETWDMS.Entities.ETWParameter {
    public class ETWRecord : IComparable {
        
        public int Index { get; set; }
        public ETWMode Mode { get; set; }
        public Direction Direction { get; set; }
        public DateTime Datetime { get; set; }
        public int WorkPosition { get; set; }
        public int Order { get; set; }
        public int Repair { get; set; }
        public double TorqueLSL { get; set; }
        public double TorqueUSL { get; set; }
        public double TorqueMeasured { get; set; }
        public int AngleLSL { get; set; }
        public int AngleUSL { get; set; }
        public int AngleMeasured { get; set; }
        public TorqueUnit TorqueUnit { get; set; }
        public Result Result { get; set; }
        public double CalibratedTorqueMeasure { get; set; }

        public ETWRecord() { }
        /// <summary>
        /// Higher Index sorts first, so comparing Index 5 with 3 returns -1. Any argument that is
        /// not an ETWRecord, null included, throws TypeLoadException.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is ETWRecord) {
                ETWRecord record = obj as ETWRecord;
                if (Index > record.Index)
                    return -1;
                else if (Index == record.Index)
                    return 0;
                return 1;
            }
            throw new TypeLoadException("Type of target comparing object is inncorrect.");
        }
        /// <summary>
        /// Each array lookup indexes by the enum's int value, so a value past the end of its array
        /// throws IndexOutOfRangeException. Index becomes P or S plus four digits, so 12 in
        /// PROD_MODE gives "P0012". Angles are stored in tenths, so 253 shows as "25.3" and 0 as
        /// "-". Torque values show four decimals, so 1.5 gives "1.5000", and WorkPosition 7 gives
        /// "P07".
        /// </summary>
        public ETWRecordObject ToRecordObject() {
            // In UNKNOWN mode, work position, order and repair show "-". Mode gains " - Target"
            // only when both torque limits are also non-zero. Result shows "-" only when the
            // result is UNKNOWN as well.
            return new ETWRecordObject() {
                Index = string.Format("{0}{1}", Mode == ETWMode.PROD_MODE ? "P" : "S", Index.ToString("0000")),
                Datetime = Datetime.ToString(ConstantCommon.DatetimeFormat),
                Mode = string.Format("{0}{1}", ConstantETWMode.ETWModes[(int)Mode],
                Mode == ETWMode.UNKNOWN && TorqueLSL != 0 && TorqueUSL != 0 ? " - Target" : ""),
                Direction = ConstantClockwise.Directions[(int)Direction],
                WorkPosition = Mode == ETWMode.UNKNOWN ? "-" : string.Format("P{0}", WorkPosition.ToString("00")),
                Order = Mode == ETWMode.UNKNOWN ? "-" : Order.ToString(),
                Repair = Mode == ETWMode.UNKNOWN ? "-" : Repair.ToString(),
                TorqueLSL = double.Parse(TorqueLSL.ToString()).ToString("0.0000"),
                TorqueUSL = double.Parse(TorqueUSL.ToString()).ToString("0.0000"),
                TorqueMeasured = double.Parse(TorqueMeasured.ToString()).ToString("0.0000"),
                TorqueUnit = ConstantUnit.TorqueUnits[(int)TorqueUnit],
                AngleLSL = (AngleLSL == 0) ? "-" : (AngleLSL / 10f).ToString("0.0"),
                AngleUSL = (AngleUSL == 0) ? "-" : (AngleUSL / 10f).ToString("0.0"),
                AngleMeasured = (AngleMeasured == 0) ? "-" : (AngleMeasured / 10f).ToString("0.0"),
                Result = Mode == ETWMode.UNKNOWN && Result == ConstantResult.Result.UNKNOWN 
                ? "-" : ConstantResult.Results[(int)Result]
            };
        }
    }

    /// <summary>
    /// Display form of an ETWRecord with every field as text, filled by ToRecordObject.
    /// </summary>
    public class ETWRecordObject {
        public string Index { get; set; }
        public string Mode { get; set; }
        public string Direction { get; set; }
        public string Datetime { get; set; }
        public string WorkPosition { get; set; }
        public string Order { get; set; }
        public string Repair { get; set; }
        public string TorqueLSL { get; set; }
        public string TorqueUSL { get; set; }
        public string TorqueMeasured { get; set; }
        public string AngleLSL { get; set; }
        public string AngleUSL { get; set; }
        public string AngleMeasured { get; set; }
        public string TorqueUnit { get; set; }
        public string Result { get; set; }
        public string CalibratedTorqueMeasure { get; set; }

        public ETWRecordObject() { }
    }
}
