/*
 * Shows torque and angle records read from an ETW device in a grid, with a mode filter, sort order
 * and highlighting of non-PASS results, and saves and exports them. GetRecords works on a
 * background thread: on its first run it loads the saved history, then puts the device in SIMP and
 * then PROD mode to read each mode's records, restores the earlier mode, and rebinds the grid on
 * the UI thread. RecordCollection is shared by that thread and the UI, and every use of it that is
 * under a lock locks on the collection itself. Connection events save and then clear the records,
 * and a 100 ms timer enables controls from the connection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValreRa.Libs.Libs.Common;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.View.Components
{
    public partial class RecordViewer : UserControl
    {
        /// <summary>
        /// Assigning a non-null device attaches the same handler to its Connected, Disconnected and
        /// ConnectionInterrupt events; assigning null only clears the field.
        /// </summary>
        [Category("ETW"), Description("ETW device component."), Browsable(true)]
        public ETWDevice ETWDevice
        {
            get
            {
                return this.etwDevice;
            }
            set
            {
                etwDevice = value;
                if (ETWDevice != null)
                {
                    ETWDevice.Connected += this.ETWDevice_ConnectionChanged;
                    ETWDevice.Disconnected += this.ETWDevice_ConnectionChanged;
                    ETWDevice.ConnectionInterrupt += this.ETWDevice_ConnectionChanged;
                }
            }
        }
        private ETWDevice etwDevice;


        /// <summary>
        /// Rebuilt on every read, so each access takes the lock and filters again. The first
        /// checked button in the order All, Simple, Production picks the mode, with None if none is
        /// checked. LastExportTime, RecordMode and RecordOrder are passed along with it.
        /// </summary>
        private List<ETWRecord> dgvDataSource
        {
            get
            {
                var mode = ETWRecordCollection.RecordModeType.None;
                if (this.btnAll.Checked) mode = ETWRecordCollection.RecordModeType.All;
                else if (this.btnSimp.Checked) mode = ETWRecordCollection.RecordModeType.Simple;
                else if (this.btnProd.Checked) mode = ETWRecordCollection.RecordModeType.Production;
                // The download thread adds to the list under the same lock.
                lock (this.RecordCollection) return this.RecordCollection.GetDataSource(ETWHistory.LastExportTime, this.RecordMode, mode, this.RecordOrder);
            }
        }
       
        /// <summary>
        /// Set by the Sync New and Sync All buttons and passed to GetDataSource as the content
        /// filter. Changing it has no effect on the grid until RefreshRecords runs.
        /// </summary>
        public ETWRecordCollection.RecordContentType RecordMode = ETWRecordCollection.RecordContentType.New;
        /// <summary>
        /// Sort order handed to GetDataSource. btnDesc_Click switches it between DESC and ASC.
        /// </summary>
        public ETWRecordCollection.RecordOrder RecordOrder = ETWRecordCollection.RecordOrder.DESC;

        /// <summary>
        /// Read by dgvRecords_RowPrePaint to paint non-PASS rows red. It follows btnMarking's
        /// checked state.
        /// </summary>
        public bool Marking = false;

        /// <summary>
        /// Replaced whole by LoadHistoryRecords and appended to by the download thread.
        /// </summary>
        private ETWRecordCollection RecordCollection = new ETWRecordCollection();
        /// <summary>
        /// Set after a full device read; while it is true, GetRecords only rebinds the grid.
        /// ClearRecords resets it, so the next GetRecords reads the history and the device again.
        /// </summary>
        private bool recordLoaded = false;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
        /// TmrUIUpdate_Elapsed marshals to the UI thread.
        /// </summary>
        private readonly System.Timers.Timer tmrUIUpdate = new System.Timers.Timer(100);

        public event RalEventHandler MessageReport;
        public event RalProgressHandler ProgressUpdate;


        /// <summary>
        /// Automatic column generation is turned off, so only the sixteen designer columns show;
        /// otherwise binding a List&lt;ETWRecord&gt; would add a column for each public property.
        /// </summary>
        public RecordViewer()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.dgvRecords.AutoGenerateColumns = false;
            this.dgvRecords.CellPainting += DgvRecords_CellPainting;
        }


        /// <summary>
        /// Runs on a background thread, and InWorking stays set until it finishes; a call made
        /// while it is set starts nothing. The contentType argument is not read here; display
        /// content comes from the RecordMode field.
        /// </summary>
        public void GetRecords(ETWRecordCollection.RecordContentType contentType = ETWRecordCollection.RecordContentType.New)
        {
            if (ETWDevice.InWorking) return;
            // Set before the thread starts and cleared in its finally block, so the flag covers
            // the whole read, whether it succeeds or fails.
            ETWDevice.InWorking = true;
            Thread thdGetrecords = new Thread(() =>
            {
                try
                {
                    if (!recordLoaded)
                    {
                        // Loading replaces RecordList, so the device records read below are added
                        // on top of the saved history.
                        this.LoadHistoryRecords();

                        // Kept so the finally block can write back the mode the device had before
                        // the reads.
                        var tempMode = ETWDevice.ETWMode;
                        try
                        {
                            // The mode is written and saved before the count is read, so the count
                            // and the GetRecord calls below are made while the device is in SIMP
                            // mode.
                            ETWDevice.ETWMode = ConstantETWMode.ETWMode.SIMP_MODE;
                            ETWDevice.WriteETWMode();
                            ETWDevice.SaveSetting();
                            var count = ETWDevice.GetSimpRecordCount();
                            // A count of -1 skips this mode's loop. Progress is reported as i+1 of
                            // count, e.g. 1/50 up to 50/50.
                            if (count != -1)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    UpdateProgress(i + 1, count);
                                    var record = ETWDevice.GetRecord(i);
                                    // A null record ends the loop early, and records already added
                                    // stay in the list.
                                    if (record == null) break;
                                    // Only records dated strictly after LastRecordTime are added,
                                    // so history entries loaded above are not added twice; a
                                    // record with exactly that timestamp is skipped too.
                                    if (record.Datetime > ETWHistory.LastRecordTime) lock (RecordCollection) RecordCollection.RecordList.Add(record);
                                }
                            }

                            // The same sequence is repeated in PROD mode, with the index i
                            // starting again at 0.
                            ETWDevice.ETWMode = ConstantETWMode.ETWMode.PROD_MODE;
                            ETWDevice.WriteETWMode();
                            ETWDevice.SaveSetting();
                            count = ETWDevice.GetProdRecordCount();
                            if (count != -1)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    UpdateProgress(i + 1, count);
                                    var record = ETWDevice.GetRecord(i);
                                    if (record == null) break;
                                    if (record.Datetime > ETWHistory.LastRecordTime) lock (RecordCollection) RecordCollection.RecordList.Add(record);
                                }
                            }
                        }
                        finally
                        {
                            // Restored even when a read above throws, so the device is not left in
                            // the last mode written.
                            ETWDevice.ETWMode = tempMode;
                            ETWDevice.WriteETWMode();
                            ETWDevice.SaveSetting();
                        }

                        // Called with the defaults, so it reports 0 of 0 once the download ends.
                        this.UpdateProgress();
                        this.recordLoaded = true;
                    }
                    // Runs on the first load and on every later call; RefreshRecords marshals to
                    // the UI thread.
                    this.RefreshRecords();
                }
                catch (Exception ex)
                {
                    // Errors become a Bad MessageReport carrying the exception message, raised on
                    // the worker thread.
                    this.MessageReport?.Invoke(this, new RalEventArgs(Result.Bad, ex.Message));
                }
                finally
                {
                    ETWDevice.InWorking = false;
                }
            });
            thdGetrecords.Start();
        }

        public void SaveRecords()
        {
            // Nothing is saved when the list is empty or there is no device info.
            if (RecordCollection.RecordList.Count == 0 || this.ETWDevice.ETW_DeviceInfo == null) return;
            lock (this.RecordCollection) ETWHistory.SaveHistoryRecords(this.RecordCollection.RecordList, this.ETWDevice.ETW_DeviceInfo);
        }

        public void ClearRecords()
        {
            // Resetting the flag makes the next GetRecords reload everything. The grid is unbound
            // before Rows.Clear, because the rows of a data-bound grid cannot be cleared directly.
            this.recordLoaded = false;
            this.dgvRecords.DataSource = null;
            this.dgvRecords.Rows.Clear();
            lock (this.RecordCollection) this.RecordCollection.RecordList.Clear();
        }

        private void RefreshRecords()
        {
            // Invoke blocks the calling thread until the UI thread has rebound the grid. Setting
            // DataSource to null first makes the grid drop its old rows before the newly filtered
            // list is bound.
            this.Invoke(new MethodInvoker(() =>
            {
                dgvRecords.DataSource = null;
                dgvRecords.DataSource = this.dgvDataSource;
            }));
        }

        private void LoadHistoryRecords()
        {
            // Replaces RecordList rather than merging with it, so any records already in the list
            // are discarded.
            this.RecordCollection.RecordList = ETWHistory.LoadHistoryRecords(ETWDevice.ETW_DeviceInfo);
        }

        /// <summary>
        /// Writes the whole RecordList, unfiltered, as a .csv file named after the device info in
        /// the chosen folder, deleting any existing file of that name first. It returns true only
        /// when the write completes; a cancelled dialog or an exception returns false.
        /// </summary>
        private bool ExportRecords()
        {
            bool ret = false;
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var fullPath = System.IO.Path.Combine(dialog.SelectedPath, $"{this.ETWDevice.ETW_DeviceInfo.ToString()}.csv");

                    if (System.IO.File.Exists(fullPath)) System.IO.File.Delete(fullPath);

                    var content = ETWExportHelper.RecordListToString(this.RecordCollection.RecordList, ETWDevice.ETW_DeviceInfo, true);
                    ValreRa.Libs.IO.TextTools.WriteText(fullPath, content);

                    ret = true;
                }
                catch (Exception ex)
                {
                    MessageReport?.Invoke(this, new RalEventArgs(Result.Bad, ex.Message));
                }
            }
            return ret;
        }

        /// <summary>
        /// Exports what the grid shows rather than RecordList: a title line, a header line of
        /// visible columns, then one line per grid row built from each visible cell's
        /// FormattedValue, so values come out as CellFormatting produced them. Fields are
        /// tab-separated and the file is written as UTF-16. After a completed write, the last
        /// export time is recorded for the device.
        /// </summary>
        public static void ExportRecordsToCSV(DataGridView dgv, ETWDeviceInfo info)
        {
            string deviceName = info.DeviceName;
            // The serial number is padded to ten digits, e.g. 1234 becomes "0000001234"; the
            // yyMMddHHmmss stamp adds twelve more digits to the name.
            var serialNumber = info.SerialNumber.ToString("0000000000");
            DateTime exportDatetime = DateTime.Now;
            string fileName = $"{deviceName}-{serialNumber}-{exportDatetime.ToString("yyMMddHHmmss")}";
            // Checked after the file name is built; an empty grid shows a message and returns
            // before any dialog opens.
            if (dgv.Rows.Count < 1)
            {
                MessageBox.Show("No record！", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "csv file(*.csv)|*.csv|txt file(*.txt)|*.txt|all file(*.*)|*.*";
            sfd.FilterIndex = 0;
            sfd.FileName = fileName;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.StreamWriter fs = new System.IO.StreamWriter(sfd.FileName, false, Encoding.Unicode);
                string stringLine = "";
                string title = $"Device name: {deviceName}\tSerial number: {serialNumber}\t Export datetime: {exportDatetime.ToString("yyyy-MM-dd HH:mm:ss")}";
                fs.WriteLine(title);
                fs.Flush();
                foreach (DataGridViewColumn item in dgv.Columns)
                {
                    if (item.Visible) stringLine += item.HeaderText.Trim() + "\t";
                }
                // Removes the tab added after the last visible header.
                stringLine = stringLine.Substring(0, stringLine.Length - 1);
                fs.WriteLine(stringLine);
                fs.Flush();
                foreach (DataGridViewRow data in dgv.Rows)
                {
                    stringLine = "";
                    foreach (DataGridViewCell cell in data.Cells)
                    {
                        if (cell.Visible)
                        {
                            // A null formatted value still adds a tab, so the fields stay lined up
                            // under their headers.
                            if (cell.FormattedValue == null) stringLine += "\t";
                            else stringLine += cell.FormattedValue.ToString().Trim() + "\t";
                        }

                    }
                    stringLine = stringLine.Substring(0, stringLine.Length - 1);
                    fs.WriteLine(stringLine);
                    fs.Flush();
                }
                fs.Close();
                ETWHistory.SetLastExportTime(info);
                MessageBox.Show("Record data export finished!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Both values are cast to uint; the 0 of 0 defaults mark the end of a download.
        /// </summary>
        private void UpdateProgress(int progress = 0, int total = 0)
        {
            this.ProgressUpdate?.Invoke(this, new RalProgressArgs((uint)progress, (uint)total));
        }

        /// <summary>
        /// Makes the three mode buttons behave as a radio group: all three are unchecked, then the
        /// clicked one is checked.
        /// </summary>
        private void RecordButtonClicked(ToolStripButton btn)
        {
            this.btnAll.Checked = this.btnSimp.Checked = this.btnProd.Checked = false;
            btn.Checked = true;
        }

        /// <summary>
        /// Replaces the bound values with display text by column index, so the cases must match the
        /// designer's column order, 0 to 15. targetMode holds only for TARGET_MODE records whose
        /// torque limits are both nonzero. Record IDs take P for PROD and S otherwise, plus a
        /// four-digit index, e.g. PROD index 7 gives "P0007".
        /// </summary>
        private void DgvRecordDisplayFormat(DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null) return;
            var record = this.dgvRecords.Rows[e.RowIndex].DataBoundItem as ETWRecord;
            bool targetMode = record.Mode == ConstantETWMode.ETWMode.TARGET_MODE && record.TorqueLSL != 0 && record.TorqueUSL != 0;
            switch (e.ColumnIndex)
            {
                // Shows the grid row index, which starts at 0.
                case 0: //record index in list
                    e.Value = e.RowIndex.ToString();
                    break;
                case 1: //work record id
                    e.Value = $"{(record.Mode == ConstantETWMode.ETWMode.PROD_MODE ? "P" : "S")}{string.Format("{0:D4}", record.Index)}";
                    break;
                case 2: //datetime
                    e.Value = record.Datetime.ToString(ConstantCommon.DatetimeFormat);
                    break;
                case 3: //mode
                    // The mode name is looked up by the enum's integer value, and " - Target" is
                    // added when targetMode holds.
                    e.Value = $"{ConstantETWMode.ETWModes[(int)record.Mode]}{(targetMode ? " - Target" : "")}";
                    break;
                case 4: //dir
                    e.Value= ConstantClockwise.Directions[(int)record.Direction];
                    break;
                case 5: //work position
                    // TARGET_MODE records show "-" for position, order, repair and angle limits.
                    // Position is padded, e.g. 5 gives "P05".
                    e.Value= record.Mode == ConstantETWMode.ETWMode.TARGET_MODE ? "-" : $"P{record.WorkPosition.ToString("00")}";
                    break;
                case 6: //order
                    e.Value= record.Mode == ConstantETWMode.ETWMode.TARGET_MODE ? "-" : record.Order.ToString();
                    break;
                case 7: //repair
                    e.Value= record.Mode == ConstantETWMode.ETWMode.TARGET_MODE ? "-" : record.Repair.ToString();
                    break;
                case 8: //torque lsl
                    e.Value= record.TorqueLSL.ToString("0.0000");
                    break;
                case 9: //torque usl
                    e.Value= record.TorqueUSL.ToString("0.0000");
                    break;
                case 10: //torque
                    e.Value= record.TorqueMeasured.ToString("0.0000");
                    break;
                case 11: //unit
                    e.Value= ConstantUnit.TorqueUnits[(int)record.TorqueUnit];
                    break;
                case 12: //ang lsl
                    // Angles are stored in tenths of a unit, e.g. 905 shows as "90.5".
                    e.Value= record.Mode == ConstantETWMode.ETWMode.TARGET_MODE ? "-" : (record.AngleLSL / 10f).ToString("0.0");
                    break;
                case 13: //ang usl
                    e.Value= record.Mode == ConstantETWMode.ETWMode.TARGET_MODE ? "-" : (record.AngleUSL / 10f).ToString("0.0");
                    break;
                case 14: //angle
                    // A measured angle of zero shows as "-".
                    e.Value= record.AngleMeasured == 0 ? "-" : (record.AngleMeasured / 10f).ToString("0.0");
                    break;
                case 15: //result
                    // A result is shown only for PROD records or when targetMode holds; otherwise
                    // the cell shows "-".
                    bool hasResult = record.Mode == ConstantETWMode.ETWMode.PROD_MODE | targetMode;
                    e.Value= hasResult ? ConstantResult.Results[(int)record.Result] : "-";
                    break;
            }
        }

        private void UIUpdate()
        {
            // isNotReady is the negation of isOnline, so the control is enabled exactly when a
            // device is set and connected.
            bool isNotReady = (ETWDevice == null || (ETWDevice != null && !ETWDevice.IsConnected));
            bool isOnline = ETWDevice != null && ETWDevice.IsConnected;
            this.Enabled = !isNotReady && isOnline;
            this.btnReloadRecord.Enabled = ETWDevice != null && !ETWDevice.InCommunication;
            // Reads dgvDataSource, so every tick takes the collection lock and filters again.
            this.btnRecordExport.Enabled = this.dgvDataSource.Count > 0;
        }

        #region Events

        private void RecordViewer_Load(object sender, EventArgs e)
        {
            // Keeps the timer from starting inside the designer.
            if (this.DesignMode) return;
            this.tmrUIUpdate.Elapsed += this.TmrUIUpdate_Elapsed;
            this.tmrUIUpdate.Start();
        }

        #region ETWDevice Interrupt
        private void ETWDevice_ConnectionChanged(object sender, EventArgs e)
        {
            // Connect, disconnect and interrupt all clear the loaded records, so the next
            // GetRecords call reads the device again. They are saved to the history first, while
            // the device info is still the one they came from.
            this.SaveRecords();
            // ClearRecords changes the grid, so it runs on the UI thread through Invoke.
            this.Invoke((MethodInvoker)this.ClearRecords);
        }

        #endregion

        private void TmrUIUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.Invoke((MethodInvoker)this.UIUpdate);
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            this.RecordButtonClicked(sender as ToolStripButton);
            this.RefreshRecords();
        }

        private void btnSimp_Click(object sender, EventArgs e)
        {
            this.RecordButtonClicked(sender as ToolStripButton);
            this.RefreshRecords();
        }

        private void btnProd_Click(object sender, EventArgs e)
        {
            this.RecordButtonClicked(sender as ToolStripButton);
            this.RefreshRecords();
        }

        private void btnSyncNew_Click(object sender, EventArgs e)
        {
            // Once records are loaded, this only changes the filter and rebinds, because
            // recordLoaded skips the device read.
            this.RecordMode = ETWRecordCollection.RecordContentType.New;
            this.GetRecords(RecordMode);
        }

        private void btnSyncAll_Click(object sender, EventArgs e)
        {
            this.RecordMode = ETWRecordCollection.RecordContentType.All;
            this.GetRecords(RecordMode);
        }

        private void btnReloadRecord_Click(object sender, EventArgs e)
        {
            // Clearing first resets recordLoaded, so GetRecords reads the history and the device
            // again.
            this.ClearRecords();
            this.GetRecords(RecordMode);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportRecordsToCSV(this.dgvRecords, this.ETWDevice.ETW_DeviceInfo);
        }

        private void dgvRecords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DgvRecordDisplayFormat(e);
        }

        private void DgvRecords_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Sets the first column's background to light gray each time a cell is painted.
            this.dgvRecords.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
        }


        private void dgvRecords_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Each row's color is chosen at paint time: red (255,128,128) when Marking is on and
            // the result is not PASS, white otherwise. Setting both colors lets rows change back
            // when Marking is turned off.
            if (dgvDataSource.Count > 0)
            {
                ETWRecord rec = this.dgvRecords.Rows[e.RowIndex].DataBoundItem as ETWRecord;
                DataGridViewRow dgvr = this.dgvRecords.Rows[e.RowIndex];
                if (this.Marking && rec != null && rec.Result != ConstantResult.Result.PASS)
                {
                    dgvr.DefaultCellStyle.BackColor = Color.FromArgb(255, 128, 128);
                }
                else dgvr.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            }
        }

        private void btnDesc_Click(object sender, EventArgs e)
        {
            // btnDesc has CheckOnClick set, so Checked has already toggled when this runs; checked
            // means DESC.
            this.RecordOrder = this.btnDesc.Checked ? ETWRecordCollection.RecordOrder.DESC : ETWRecordCollection.RecordOrder.ASC;
            if (this.RecordOrder==ETWRecordCollection.RecordOrder.DESC)
            {
                this.btnDesc.Image = Properties.Resources.font_shrink_24px_526969_easyicon_net;
                this.btnDesc.Text = "Desc";
            }
            else
            {
                this.btnDesc.Image = Properties.Resources.font_enlarge_24px_526966_easyicon_net;
                this.btnDesc.Text = "Asc";
            }

            this.RefreshRecords();
        }

        private void btnMarking_Click(object sender, EventArgs e)
        {
            // Invalidating repaints the grid, so RowPrePaint applies the new colors without
            // rebinding.
            this.Marking = this.btnMarking.Checked;
            this.dgvRecords.Invalidate();
        }

        #endregion

    }
}
