using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValreRa.Libs.Libs.Common;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWDMS.Entities.ETWParameter;
using ETWDMS.View.Forms;

namespace ETWDMS.View.Components
{
    public partial class PresetViewer : UserControl
    {
        [Category("ETW"), Description("ETW device component."), Browsable(true)]
        public ETWDevice ETWDevice
        {
            get
            {
                return this.etwDevice;
            }
            // Each assignment adds the three connection handlers to the new device, as
            // RecordViewer does.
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
        /// The presets read from the device. They are read in index order, so a preset's Index is
        /// also its position in this list, and the next free index is the list's count.
        /// </summary>
        private List<ETWPreset> presetList = new List<ETWPreset>();

        /// <summary>
        /// This is a System.Timers timer, so Elapsed runs on a pool thread. Handlers must marshal
        /// to the UI thread before touching controls.
        /// </summary>
        private readonly System.Timers.Timer tmrUIUpdate = new System.Timers.Timer(100);

        public event RalProgressHandler ProgressUpdate;


        public PresetViewer()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.dgvPresets.AutoGenerateColumns = false;
        }


        /// <summary>
        /// Runs on the caller's thread; DeviceViewer calls it from its loading thread. Returns
        /// false when the count or any preset could not be read, and then the grid is left as it
        /// was.
        /// </summary>
        public bool GetPresets()
        {
            var presets = new List<ETWPreset>();
            // A count of -1 means the count could not be read, and the loop is skipped.
            var count = ETWDevice.GetPresetCount();
            for (int i = 0; i < count; i++)
            {
                UpdateProgress(i + 1, count);
                var preset = ETWDevice.GetPreset(i);
                if (preset == null) break;
                presets.Add(preset);
            }
            // Reporting a progress of 0/0 signals that loading has finished.
            this.UpdateProgress();

            if (count == -1 || presets.Count < count) return false;
            this.presetList = presets;
            this.RefreshPresets();
            return true;
        }

        public void ClearPresets()
        {
            this.dgvPresets.DataSource = null;
            this.dgvPresets.Rows.Clear();
            this.presetList.Clear();
        }

        private void RefreshPresets()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Clearing the data source first forces the grid to rebind to the changed list.
                dgvPresets.DataSource = null;
                dgvPresets.DataSource = this.presetList;
            }));
        }

        /// <summary>
        /// Runs on the UI thread. The edited preset is written at its own index and shown only
        /// when the write was answered. Cancel writes nothing.
        /// </summary>
        private void EditPreset()
        {
            var preset = this.dgvPresets.CurrentRow?.DataBoundItem as ETWPreset;
            if (preset == null) return;
            FrmPreset frm = new FrmPreset(ETWDevice.ETW_DeviceInfo, ETWDevice.ProdModeUnit, preset);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // FrmPreset builds a new preset on OK and takes its index from the one it was
                // given.
                if (ETWDevice.WritePreset(frm.Preset, frm.Preset.Index))
                {
                    this.presetList[this.presetList.IndexOf(preset)] = frm.Preset;
                    this.RefreshPresets();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The new preset is written after the last one, then the count is
        /// raised by one so the device includes it.
        /// </summary>
        private void AddPreset()
        {
            FrmPreset frm = new FrmPreset(ETWDevice.ETW_DeviceInfo, ETWDevice.ProdModeUnit);
            // FrmPreset starts a new preset at P00, so it is given the next free index to show.
            frm.Preset.Index = this.presetList.Count;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                var preset = frm.Preset;
                if (ETWDevice.WritePreset(preset, preset.Index) && ETWDevice.WritePresetCount(preset.Index + 1) != -1)
                {
                    this.presetList.Add(preset);
                    this.RefreshPresets();
                }
            }
        }

        private void UpdateProgress(int progress = 0, int total = 0)
        {
            this.ProgressUpdate?.Invoke(this, new RalProgressArgs((uint)progress, (uint)total));
        }

        /// <summary>
        /// Column cases match the designer's column order by index, so reordering the columns
        /// shifts these cases.
        /// </summary>
        private void DgvPresetDisplayFormat(DataGridViewCellFormattingEventArgs e)
        {
            var preset = this.dgvPresets.Rows[e.RowIndex].DataBoundItem as ETWPreset;
            if (preset == null) return;
            // Presets hold torque in N.m; the grid shows it in the production unit.
            var torqueRange = new ETWTorqueRange(preset.TorqueLSL, preset.TorqueUSL).ToSpecifiedTorqueRange(ETWDevice.ProdModeUnit);
            switch (e.ColumnIndex)
            {
                case 0: //index
                    // For example, index 3 shows as P03, as FrmPreset shows it.
                    e.Value = string.Format("P{0}", preset.Index.ToString("00"));
                    break;
                case 1: //jobs
                    e.Value = preset.NumOfJobs.ToString();
                    break;
                case 2: //dir
                    e.Value = ConstantClockwise.Directions[(int)preset.Direction];
                    break;
                case 3: //mode
                    e.Value = ConstantProdMode.ProdModes[(int)preset.Mode];
                    break;
                case 4: //torque lsl
                    e.Value = torqueRange.MinValue.ToString("0.0000");
                    break;
                case 5: //torque usl
                    e.Value = torqueRange.MaxValue.ToString("0.0000");
                    break;
                case 6: //unit
                    e.Value = ConstantUnit.TorqueUnits[(int)ETWDevice.ProdModeUnit];
                    break;
                case 7: //ang lsl
                    // Angles are stored in tenths of a degree. For example, 455 shows as 45.5.
                    e.Value = (preset.AngleLSL / 10).ToString("0.0");
                    break;
                case 8: //ang usl
                    e.Value = (preset.AngleUSL / 10).ToString("0.0");
                    break;
            }
        }

        private void UIUpdate()
        {
            bool isOnline = ETWDevice != null && ETWDevice.IsConnected;
            // The panel is enabled only while a device is attached and connected.
            this.Enabled = isOnline;
            this.btnAddPreset.Enabled = ETWDevice != null && !ETWDevice.InCommunication;
            // Edit needs a selected preset.
            this.btnEditPreset.Enabled = this.btnAddPreset.Enabled && this.dgvPresets.CurrentRow != null;
        }

        #region Events

        private void PresetViewer_Load(object sender, EventArgs e)
        {
            // The timer is not started in the designer, where there is no device.
            if (this.DesignMode) return;
            this.tmrUIUpdate.Elapsed += this.TmrUIUpdate_Elapsed;
            this.tmrUIUpdate.Start();
        }

        #region ETWDevice Interrupt
        private void ETWDevice_ConnectionChanged(object sender, EventArgs e)
        {
            // Connect, disconnect and interrupt all clear the presets, so the next GetPresets call
            // shows the device's presets again.
            this.Invoke((MethodInvoker)this.ClearPresets);
        }

        #endregion

        private void TmrUIUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.Invoke((MethodInvoker)this.UIUpdate);
        }

        private void btnAddPreset_Click(object sender, EventArgs e)
        {
            this.AddPreset();
        }

        private void btnEditPreset_Click(object sender, EventArgs e)
        {
            this.EditPreset();
        }

        private void dgvPresets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DgvPresetDisplayFormat(e);
        }

        #endregion

    }
}
