/*
 * Exercises record download through RecordViewer and ETWDevice, the filtered and ordered views of
 * ETWRecordCollection, and ETWHistory storage, with the history pointed at a temporary folder per
 * test. The constructor swaps HistoryDirectory and DataStorageMode in the loaded configuration,
 * and Dispose restores the saved values and deletes the folder. Because xUnit builds one instance
 * per test, tests never share history. SetAppSetting writes through the configuration object
 * cached behind ConfigurationManager, so later reads see the new value. One helper builds every
 * record with fixed measurements, varying only mode, index and time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.Entities.ETWParameter;
using ETWDMS.View.Components;
using Xunit;
using static ETWDMS.Constant.ConstantETWMode;

namespace ETWDMS.Tests
{
    /// <summary>
    /// Record download, views, export time and history (issue 5), each in a temp history folder.
    /// </summary>
    public class RecordTests : IDisposable
    {
        /// <summary>
        /// A new folder name for each test instance, so no test sees history left by another.
        /// </summary>
        private readonly string historyDirectory = Path.Combine(Path.GetTempPath(), "ETWDMS.Tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every history call keys on this device identity. A second serial, 124, is used later to
        /// show that records stay per device.
        /// </summary>
        private readonly ETWDeviceInfo info = new ETWDeviceInfo("W", 123, null);
        /// <summary>
        /// Field initializers run before the constructor body, so the original values are captured
        /// before they are overwritten and Dispose can put them back.
        /// </summary>
        private readonly string[] settings = { ConfigurationManager.AppSettings["HistoryDirectory"], ConfigurationManager.AppSettings["DataStorageMode"] };

        public RecordTests()
        {
            SetAppSetting("HistoryDirectory", historyDirectory);
            // The Theory below overrides this storage mode for its own case.
            SetAppSetting("DataStorageMode", "0");
        }

        public void Dispose()
        {
            SetAppSetting("HistoryDirectory", settings[0]);
            SetAppSetting("DataStorageMode", settings[1]);
            // The folder may never have been created if a test wrote no history, hence the
            // existence check before the recursive delete.
            if (Directory.Exists(historyDirectory)) Directory.Delete(historyDirectory, true);
        }

        /// <summary>
        /// Mono hands out a new read-only copy of appSettings on every read, so AppSettings.Set
        /// throws there; the value is changed in the cached configuration the copies come from.
        /// </summary>
        private static void SetAppSetting(string key, string value)
        {
            // configSystem is a private static field and Configuration a non-public property, so
            // both names must match the runtime's ConfigurationManager internals.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            // The indexer returns null for a key missing from the config file, and setting Value
            // then throws.
            config.AppSettings.Settings[key].Value = value;
        }

        /// <summary>
        /// Only mode, index and time vary, so the History test's two records at the same time and
        /// index differ only by mode.
        /// </summary>
        private static ETWRecord Record(ETWMode mode, int index, DateTime datetime) => new ETWRecord()
        {
            Mode = mode, Index = index, Datetime = datetime, TorqueLSL = 10, TorqueUSL = 12.3f, TorqueMeasured = 11.7f,
            AngleMeasured = 455, Result = ConstantResult.Result.PASS, CalibratedTorqueMeasure = 11.69f
        };

        private static readonly DateTime T0 = new DateTime(2024, 1, 31, 10, 0, 0);

        [Fact]
        public void Download_ReadsBothModesOnceAndRestoresTheETWMode()
        {
            // seed-a.txt: 5 simple records from 2024-03-11 08:15:02 and 5 production records; ETW mode simple.
            ETWHistory.SaveHistoryRecords(new List<ETWRecord> { Record(ETWMode.SIMP_MODE, 1, new DateTime(2024, 3, 11, 8, 15, 2)) }, info);
            using (var wrench = new WrenchFixture())
            using (var viewer = new RecordViewer())
            {
                // Reading Handle creates the control's window handle, without which cross-thread
                // Invoke or BeginInvoke on it cannot run.
                var handle = viewer.Handle;
                var device = new ETWDevice { PortName = wrench.PortName, ETW_DeviceInfo = info };
                viewer.ETWDevice = device;
                // A concurrent queue because ProgressUpdate may fire on the download thread.
                var totals = new ConcurrentQueue<uint>();
                viewer.ProgressUpdate += (sender, e) => totals.Enqueue(e.Total);
                device.Connect();
                try
                {
                    Assert.True(device.GetSettings());

                    viewer.GetRecords(ETWRecordCollection.RecordContentType.New);
                    // A second click while the first download runs starts no second one.
                    viewer.GetRecords(ETWRecordCollection.RecordContentType.New);
                    // Pumps messages while waiting because the viewer lives on this thread. The
                    // loop ends once a Total of 0 has arrived and the device is no longer working,
                    // or after about 20 s.
                    for (int waited = 0; (!totals.Contains(0u) || device.InWorking) && waited < 20000; waited += 10)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }

                    // Distinct totals must be exactly 5 then 0: each mode reports 5 records, and
                    // the second GetRecords adds no progress of its own.
                    Assert.Equal(new uint[] { 5, 0 }, totals.Distinct());
                    var grid = (DataGridView)typeof(RecordViewer).GetField("dgvRecords", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer);
                    // 10 rows are 5 simple plus 5 production records, with the existing history
                    // record not shown twice.
                    Assert.Equal(10, grid.Rows.Count);
                    Assert.Equal(new[] { "0", "P0005", "2024-03-12 14:21:33", "Prod", "CW", "P01", "2", "0", "80.0000", "100.0000", "104.7000",
                        "N.m", "30.0", "90.0", "93.0", "Over" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));
                    // The mode is read back from the wrench, which must be in simple mode again
                    // after the download.
                    Assert.True(device.GetETWMode());
                    Assert.Equal(ETWMode.SIMP_MODE, device.ETWMode);
                }
                finally
                {
                    // Closed before the stand-in goes, or its watcher reports an interruption to the disposed viewer.
                    device.Disconnect();
                }
            }
            // Saved when the connection ended.
            Assert.Equal(10, ETWHistory.LoadHistoryRecords(info).Count);
        }

        [Fact]
        public void Download_RestoresTheETWModeWhenAReadFails()
        {
            using (var wrench = new WrenchFixture())
            using (var viewer = new RecordViewer())
            {
                var handle = viewer.Handle;
                var device = new ETWDevice { PortName = wrench.PortName, ETW_DeviceInfo = info };
                viewer.ETWDevice = device;
                var reported = new ManualResetEvent(false);
                // Throwing from any progress report with a non-zero total makes the download fail
                // once records are being read.
                viewer.ProgressUpdate += (sender, e) => { if (e.Total > 0) throw new InvalidOperationException("no progress"); };
                // MessageReport signals that the viewer caught the failure and reported it.
                viewer.MessageReport += (sender, e) => reported.Set();
                device.Connect();
                try
                {
                    // Production mode is written first, so restoring it can be told apart from
                    // falling back to simple mode.
                    device.ETWMode = ETWMode.PROD_MODE;
                    Assert.True(device.WriteETWMode());

                    viewer.GetRecords();
                    Assert.True(reported.WaitOne(10000));

                    // The wrench must be back in production mode despite the failed read.
                    Assert.True(device.GetETWMode());
                    Assert.Equal(ETWMode.PROD_MODE, device.ETWMode);
                }
                finally
                {
                    device.Disconnect();
                }
            }
        }

        [Fact]
        public void Views_KeepTheChosenModeAndContentInTheChosenOrder()
        {
            var collection = new ETWRecordCollection();
            collection.RecordList.AddRange(new[] { Record(ETWMode.SIMP_MODE, 0, T0.AddMinutes(2)), Record(ETWMode.PROD_MODE, 0, T0.AddMinutes(1)),
                Record(ETWMode.TARGET_MODE, 1, T0.AddMinutes(3)) });
            // Maps a view to the minute offsets of its records, with T0 plus 2 minutes as the
            // export time that New filters on.
            Func<ETWRecordCollection.RecordContentType, ETWRecordCollection.RecordModeType, ETWRecordCollection.RecordOrder, int[]> minutes =
                (content, mode, order) => collection.GetDataSource(T0.AddMinutes(2), content, mode, order).Select(r => r.Datetime.Minute).ToArray();

            // All records in ascending order: minutes 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, minutes(ETWRecordCollection.RecordContentType.All, ETWRecordCollection.RecordModeType.All, ETWRecordCollection.RecordOrder.ASC));
            // The Simple view includes the TARGET_MODE record: minutes 3 and 2, descending.
            Assert.Equal(new[] { 3, 2 }, minutes(ETWRecordCollection.RecordContentType.All, ETWRecordCollection.RecordModeType.Simple, ETWRecordCollection.RecordOrder.DESC));
            Assert.Equal(new[] { 1 }, minutes(ETWRecordCollection.RecordContentType.All, ETWRecordCollection.RecordModeType.Production, ETWRecordCollection.RecordOrder.DESC));
            // New keeps only records strictly after the export time, so minute 2 is dropped and
            // only 3 remains.
            Assert.Equal(new[] { 3 }, minutes(ETWRecordCollection.RecordContentType.New, ETWRecordCollection.RecordModeType.All, ETWRecordCollection.RecordOrder.DESC));
        }

        [Fact]
        public void Export_NewViewShowsOnlyRecordsAfterTheExportTime()
        {
            var collection = new ETWRecordCollection();
            // One record well before the export time set below and one a minute after it.
            collection.RecordList.AddRange(new[] { Record(ETWMode.SIMP_MODE, 0, T0), Record(ETWMode.PROD_MODE, 0, DateTime.Now.AddMinutes(1)) });

            ETWHistory.SetLastExportTime(info);
            ETWHistory.LoadHistoryRecords(info);

            var shown = collection.GetDataSource(ETWHistory.LastExportTime, ETWRecordCollection.RecordContentType.New,
                ETWRecordCollection.RecordModeType.All, ETWRecordCollection.RecordOrder.DESC);
            // Only the later production record is newer than LastExportTime.
            Assert.Equal(ETWMode.PROD_MODE, Assert.Single(shown).Mode);
        }

        [Theory]
        [InlineData(ConstantCommon.DataStorageMode.File)]
        [InlineData(ConstantCommon.DataStorageMode.SQLite)]
        public void History_StoresEachRecordOncePerDevice(ConstantCommon.DataStorageMode mode)
        {
            // Overrides the constructor's storage mode with this case's enum value.
            SetAppSetting("DataStorageMode", ((int)mode).ToString());
            var records = new List<ETWRecord> { Record(ETWMode.SIMP_MODE, 0, T0), Record(ETWMode.PROD_MODE, 0, T0) };
            ETWHistory.SaveHistoryRecords(records, info);
            records.Add(Record(ETWMode.PROD_MODE, 1, T0.AddMinutes(1)));
            // Saving the grown list again must add only the new record, leaving the first two
            // stored once.
            ETWHistory.SaveHistoryRecords(records, info);
            ETWHistory.SetLastExportTime(info);

            // Serial 124 shares the name W but gets nothing back, because history is kept per
            // device.
            Assert.Empty(ETWHistory.LoadHistoryRecords(new ETWDeviceInfo("W", 124, null)));
            var loaded = ETWHistory.LoadHistoryRecords(info);
            // Compared as export text, so field values and order must both match.
            Assert.Equal(ETWExportHelper.RecordListToString(records, info, false), ETWExportHelper.RecordListToString(loaded, info, false));
            // LastRecordTime becomes the latest saved time, T0 plus one minute.
            Assert.Equal(T0.AddMinutes(1), ETWHistory.LastRecordTime);
            // LastExportTime is the moment SetLastExportTime ran, so it falls within the last five
            // seconds.
            Assert.InRange(ETWHistory.LastExportTime, DateTime.Now.AddSeconds(-5), DateTime.Now);
        }
    }
}
