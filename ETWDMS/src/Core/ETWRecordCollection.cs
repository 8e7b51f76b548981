using System;
using System.Collections.Generic;
using System.Linq;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Core
{
    /// <summary>
    /// The records of one device: the history loaded first, then the records read from the device.
    /// </summary>
    public class ETWRecordCollection
    {
        public enum RecordContentType { New, All }
        public enum RecordModeType { None, All, Simple, Production }
        public enum RecordOrder { ASC, DESC }

        public List<ETWRecord> RecordList { get; set; } = new List<ETWRecord>();

        /// <summary>
        /// Returns a new list of the records to show: New keeps the records after lastExportTime,
        /// Simple and Production keep that mode, All both, None nothing; sorted by date and time.
        /// The download thread adds to RecordList while the UI thread reads it; RecordViewer holds
        /// this collection's lock for both. The list is read by index up to the count taken first,
        /// and a null slot is skipped.
        /// </summary>
        public List<ETWRecord> GetDataSource(DateTime lastExportTime, RecordContentType content, RecordModeType mode, RecordOrder order)
        {
            var list = this.RecordList;
            var count = list.Count;
            var records = new List<ETWRecord>();
            for (int i = 0; i < count; i++)
            {
                var record = list[i];
                if (record == null) continue;
                if (content == RecordContentType.New && record.Datetime <= lastExportTime) continue;
                bool isSimp = record.Mode == ConstantETWMode.ETWMode.SIMP_MODE;
                bool isProd = record.Mode == ConstantETWMode.ETWMode.PROD_MODE;
                if ((mode == RecordModeType.All && (isSimp || isProd))
                    || (mode == RecordModeType.Simple && isSimp)
                    || (mode == RecordModeType.Production && isProd))
                {
                    records.Add(record);
                }
            }
            return order == RecordOrder.ASC
                ? records.OrderBy(r => r.Datetime).ToList()
                : records.OrderByDescending(r => r.Datetime).ToList();
        }
    }
}
