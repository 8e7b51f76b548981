// SKELETON - to be replaced by the records work (issue 5).
using System;
using System.Collections.Generic;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Core
{
    public class ETWRecordCollection
    {
        public enum RecordContentType { New, All }
        public enum RecordModeType { None, All, Simple, Production }
        public enum RecordOrder { ASC, DESC }
        public List<ETWRecord> RecordList { get; set; } = new List<ETWRecord>();
        public List<ETWRecord> GetDataSource(DateTime lastExportTime, RecordContentType content, RecordModeType mode, RecordOrder order) => new List<ETWRecord>(RecordList);
    }

    public static class ETWHistory
    {
        public static DateTime LastRecordTime { get; private set; } = DateTime.MinValue;
        public static DateTime LastExportTime { get; private set; } = DateTime.MinValue;
        public static List<ETWRecord> LoadHistoryRecords(ETWDeviceInfo info) => new List<ETWRecord>();
        public static void SaveHistoryRecords(List<ETWRecord> records, ETWDeviceInfo info) { }
        public static void SetLastExportTime(ETWDeviceInfo info) { }
    }

    public static class ETWExportHelper
    {
        public static string RecordListToString(List<ETWRecord> records, ETWDeviceInfo info, bool header) => string.Empty;
    }
}
