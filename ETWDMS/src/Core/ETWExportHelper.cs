using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Core
{
    /// <summary>
    /// The text of a device's record file: comma-separated, one line per record, values as stored
    /// in ETWRecord (enums as numbers, angles in tenths of a degree, times as DatetimeFormat).
    /// </summary>
    public static class ETWExportHelper
    {
        private static readonly string[] Columns = new string[] { "Index", "Mode", "Direction", "Datetime", "WorkPosition", "Order", "Repair",
            "TorqueLSL", "TorqueUSL", "TorqueMeasured", "AngleLSL", "AngleUSL", "AngleMeasured", "TorqueUnit", "Result", "CalibratedTorqueMeasure" };

        /// <summary>
        /// The header line, when asked, holds the column names. The device info is part of the
        /// file name, not of the text.
        /// </summary>
        public static string RecordListToString(List<ETWRecord> records, ETWDeviceInfo info, bool header)
        {
            var culture = CultureInfo.InvariantCulture;
            StringBuilder text = new StringBuilder();
            if (header) text.AppendLine(string.Join(",", Columns));
            foreach (var r in records)
            {
                text.AppendLine(string.Join(",",
                    r.Index.ToString(culture), ((int)r.Mode).ToString(culture), ((int)r.Direction).ToString(culture),
                    r.Datetime.ToString(ConstantCommon.DatetimeFormat, culture),
                    r.WorkPosition.ToString(culture), r.Order.ToString(culture), r.Repair.ToString(culture),
                    r.TorqueLSL.ToString("R", culture), r.TorqueUSL.ToString("R", culture), r.TorqueMeasured.ToString("R", culture),
                    r.AngleLSL.ToString(culture), r.AngleUSL.ToString(culture), r.AngleMeasured.ToString(culture),
                    ((int)r.TorqueUnit).ToString(culture), ((int)r.Result).ToString(culture),
                    r.CalibratedTorqueMeasure.ToString("R", culture)));
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads back the text written by RecordListToString; the header line and empty lines are
        /// skipped.
        /// </summary>
        public static List<ETWRecord> StringToRecordList(string text)
        {
            var culture = CultureInfo.InvariantCulture;
            var records = new List<ETWRecord>();
            foreach (var line in text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var v = line.Split(',');
                if (v[0] == Columns[0]) continue;
                records.Add(new ETWRecord()
                {
                    Index = int.Parse(v[0], culture),
                    Mode = (ConstantETWMode.ETWMode)int.Parse(v[1], culture),
                    Direction = (ConstantClockwise.Direction)int.Parse(v[2], culture),
                    Datetime = DateTime.ParseExact(v[3], ConstantCommon.DatetimeFormat, culture),
                    WorkPosition = int.Parse(v[4], culture),
                    Order = int.Parse(v[5], culture),
                    Repair = int.Parse(v[6], culture),
                    TorqueLSL = double.Parse(v[7], culture),
                    TorqueUSL = double.Parse(v[8], culture),
                    TorqueMeasured = double.Parse(v[9], culture),
                    AngleLSL = int.Parse(v[10], culture),
                    AngleUSL = int.Parse(v[11], culture),
                    AngleMeasured = int.Parse(v[12], culture),
                    TorqueUnit = (ConstantUnit.TorqueUnit)int.Parse(v[13], culture),
                    Result = (ConstantResult.Result)int.Parse(v[14], culture),
                    CalibratedTorqueMeasure = double.Parse(v[15], culture)
                });
            }
            return records;
        }
    }
}
