/*
 * Keeps each device's downloaded records and last export time between sessions, choosing on every
 * call between SQLite and files in AppConfig.HistoryDirectory named after the device.
 * LoadHistoryRecords sets both static times for the device it loads, and SetLastExportTime sets
 * LastExportTime again when an export is stored. In file mode the records are a CSV written
 * through ETWExportHelper, and the export time is the sole text of a matching ".export" file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;
using ETWDMS.IO.SQLite;

namespace ETWDMS.Core
{
    /// <summary>
    /// The records and export time kept per device between sessions, in files or in SQLite as
    /// AppConfig.DataStorageMode says. The two times belong to the device last loaded.
    /// </summary>
    public static class ETWHistory
    {
        /// <summary>
        /// Time of the newest stored record, MinValue when none.
        /// </summary>
        public static DateTime LastRecordTime { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// MinValue until an export is stored; GetDataSource's New filter then keeps every record
        /// dated after it.
        /// </summary>
        public static DateTime LastExportTime { get; private set; } = DateTime.MinValue;

        public static List<ETWRecord> LoadHistoryRecords(ETWDeviceInfo info)
        {
            List<ETWRecord> records;
            if (AppConfig.DataStorageMode == ConstantCommon.DataStorageMode.SQLite)
            {
                records = SQLiteHelper.LoadRecords(info);
                LastExportTime = SQLiteHelper.GetLastExportTime(info);
            }
            else
            {
                records = LoadRecordFile(info);
                var exportPath = GetFilePath(info, ".export");
                // The text is trimmed and read back in the same invariant format SetLastExportTime
                // writes; text not in that format makes ParseExact throw.
                LastExportTime = File.Exists(exportPath)
                    ? DateTime.ParseExact(File.ReadAllText(exportPath).Trim(), ConstantCommon.DatetimeFormat, CultureInfo.InvariantCulture)
                    : DateTime.MinValue;
            }
            // Max throws on an empty sequence, so an empty history takes MinValue instead.
            LastRecordTime = records.Count == 0 ? DateTime.MinValue : records.Max(r => r.Datetime);
            return records;
        }

        /// <summary>
        /// Adds the records not stored yet; a record is the same when its mode, index and time are.
        /// </summary>
        public static void SaveHistoryRecords(List<ETWRecord> records, ETWDeviceInfo info)
        {
            bool isSQLite = AppConfig.DataStorageMode == ConstantCommon.DataStorageMode.SQLite;
            var stored = isSQLite ? SQLiteHelper.LoadRecords(info) : LoadRecordFile(info);
            var keys = new HashSet<string>(stored.Select(RecordKey));
            // HashSet.Add returns false for a key already present, so this drops records already
            // stored and also repeats within records itself, keeping the first. For example, two
            // incoming records with mode 1, index 5 and the same time, none of them stored, add
            // one record.
            var newRecords = records.Where(r => keys.Add(RecordKey(r))).ToList();
            if (isSQLite)
            {
                SQLiteHelper.InsertRecords(newRecords, info);
            }
            else
            {
                // The whole file is rewritten with the old and new records and a header, since
                // File.WriteAllText replaces its content.
                stored.AddRange(newRecords);
                // File.WriteAllText does not create missing folders, so the folder is made first.
                Directory.CreateDirectory(AppConfig.HistoryDirectory);
                File.WriteAllText(GetFilePath(info, ".csv"), ETWExportHelper.RecordListToString(stored, info, true));
            }
        }

        public static void SetLastExportTime(ETWDeviceInfo info)
        {
            LastExportTime = DateTime.Now;
            if (AppConfig.DataStorageMode == ConstantCommon.DataStorageMode.SQLite)
            {
                SQLiteHelper.SetLastExportTime(info, LastExportTime);
            }
            else
            {
                Directory.CreateDirectory(AppConfig.HistoryDirectory);
                File.WriteAllText(GetFilePath(info, ".export"), LastExportTime.ToString(ConstantCommon.DatetimeFormat, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// For example, HistoryDirectory/W-0000000123.csv holds the records of W with serial 123.
        /// </summary>
        private static string GetFilePath(ETWDeviceInfo info, string extension)
        {
            return Path.Combine(AppConfig.HistoryDirectory, info.ToString() + extension);
        }

        private static List<ETWRecord> LoadRecordFile(ETWDeviceInfo info)
        {
            var path = GetFilePath(info, ".csv");
            return File.Exists(path) ? ETWExportHelper.StringToRecordList(File.ReadAllText(path)) : new List<ETWRecord>();
        }

        private static string RecordKey(ETWRecord record)
        {
            // The fields are joined with '|' into one string so that the HashSet compares all
            // three as one key.
            return $"{(int)record.Mode}|{record.Index}|{record.Datetime.ToString(ConstantCommon.DatetimeFormat)}";
        }
    }
}
