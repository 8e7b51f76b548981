/*
 * Dialog that edits one tightening preset for an ETW device: job count, direction, mode, torque
 * limits and angle limits. The constructor takes the device info, the unit to show and an optional
 * preset, filling in defaults when none is given, and the Load handler then copies that preset
 * into the controls. Torque limits are kept in N·m in two fields while the spinners show them in
 * the chosen unit, so a unit switch reconverts from N·m and a spinner edit converts back. The
 * value-changed handlers keep each high limit above its low limit, and OK builds a fresh ETWPreset
 * from the controls for the caller to read.
 */
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;
using ETWDMS.IO.SQLite;
using ValreRa.Libs.Libs.ConvertTool;
using System;
using System.Linq;
using System.Windows.Forms;
using static ETWDMS.Constant.ConstantUnit;

namespace ETWDMS.View.Forms
{
    public partial class FrmPreset : Form
    {
        #region 區域變數

        /// <summary>
        /// Supplies the model's torque range, treated as N·m since the Nm2* conversions are applied
        /// to it; it bounds both torque spinners and gives the defaults.
        /// </summary>
        ETWDeviceInfo etwDeviceInfo;
        /// <summary>
        /// Unit shown on load only; after that the checked unit radio button decides every
        /// conversion.
        /// </summary>
        private TorqueUnit prodUnit;
        /// <summary>
        /// Torque limits in N·m whatever unit is shown; unit switches convert from these rather
        /// than from the four-decimal spinner values, so switching back and forth does not compound
        /// rounding, and OK saves these values.
        /// </summary>
        private decimal originTorqLSL_NM;
        private decimal originTorqUSL_NM;

        #endregion 區域變數

        #region 建構函式

        public FrmPreset(ETWDeviceInfo deviceInfo, TorqueUnit unit, ETWPreset preset = null)
        {
            InitializeComponent();

            etwDeviceInfo = deviceInfo;
            prodUnit = unit;

            // Default limits: LSL at the model minimum, USL at that minimum times T_USL_MIN_RATE,
            // and angle USL raised by A_USL_AUTO_RISE times 10 because stored angles are in tenths
            // of a degree.
            if (preset == null)
            {
                Preset = new ETWPreset();
                Preset.TorqueLSL = deviceInfo.ModelNumber.TorqueRange.MinValue;
                Preset.TorqueUSL = deviceInfo.ModelNumber.TorqueRange.MinValue * (double)ConstantCommon.T_USL_MIN_RATE;
                Preset.AngleUSL = Preset.AngleLSL + (double)ConstantCommon.A_USL_AUTO_RISE * 10;
            }
            else
            {
                Preset = preset;
            }
        }

        #endregion 建構函式

        #region 屬性

        /// <summary>
        /// OK replaces this with a new object, so a preset passed in is not modified; after Cancel
        /// it still holds the passed-in or default preset.
        /// </summary>
        public ETWPreset Preset { get; private set; }

        #endregion 屬性

        #region 方法

        private void RefreshUI()
        {
            // Index 3 shows as "P03"; btnOK strips the "P" to read it back.
            txtIndex.Text = string.Format("P{0}", Preset.Index.ToString("00"));
            // Lifts the job count to the spinner minimum of 1, so 0 shows as 1.
            txtScrew.Value = Math.Max(txtScrew.Minimum, Preset.NumOfJobs);

            switch (Preset.Direction)
            {
                case ConstantClockwise.Direction.CLOCKWISE:
                    rdoCW.Checked = true;
                    break;

                case ConstantClockwise.Direction.COUNTERCLOCKWISE:
                default:
                    rdoCCW.Checked = true;
                    break;
            }

            // Checking a different mode raises rdoMode_CheckedChanged, which sets which fields are
            // enabled; the designer defaults already suit torque mode, where no event fires.
            switch (Preset.Mode)
            {
                case ConstantProdMode.ProdMode.T_ONLY:
                    rdoTorque.Checked = true;
                    break;

                case ConstantProdMode.ProdMode.A_ONLY:
                    rdoAngle.Checked = true;
                    break;

                case ConstantProdMode.ProdMode.T_A_BOTH:
                    rdoTorqAng.Checked = true;
                    break;

                default:
                    rdoTorque.Checked = true;
                    break;
            }

            // Checking a unit here raises TorqueUnitChanged before the N·m fields below are
            // loaded, so those early conversions use stale values; the explicit SetTorqueValue
            // call further down is what shows the preset's limits.
            switch (prodUnit)
            {
                case TorqueUnit.N_M:
                    rdoUnitNm.Checked = true;
                    break;

                case TorqueUnit.LBF_IN:
                    rdoUnitLbfIn.Checked = true;
                    break;

                case TorqueUnit.LBF_FT:
                    rdoUnitLbfFt.Checked = true;
                    break;

                case TorqueUnit.KGF_CM:
                    rdoUnitKgfCm.Checked = true;
                    break;

                case TorqueUnit.KGF_M:
                    rdoUnitKgfM.Checked = true;
                    break;
            }

            originTorqLSL_NM = Convert.ToDecimal(Preset.TorqueLSL);
            originTorqUSL_NM = Convert.ToDecimal(Preset.TorqueUSL);

            // Identity stays for N.m or any unit not listed, matching the designer's default N.m
            // button.
            Func<double, double> convertMethod = new Func<double, double>((nm) => { return nm; });

            switch (prodUnit)
            {
                case TorqueUnit.LBF_IN:
                    convertMethod = ConvertTorqueUnit.Nm2LbfIn;
                    break;

                case TorqueUnit.LBF_FT:
                    convertMethod = ConvertTorqueUnit.Nm2LbfFt;
                    break;

                case TorqueUnit.KGF_CM:
                    convertMethod = ConvertTorqueUnit.Nm2KgfCm;
                    break;

                case TorqueUnit.KGF_M:
                    convertMethod = ConvertTorqueUnit.Nm2KgfM;
                    break;
            }

            SetTorqueValue(convertMethod);

            // Stored tenths of a degree are divided by 10 for the one-decimal spinners.
            txtAngLSL.Value = Convert.ToDecimal(Preset.AngleLSL / 10);
            txtAngUSL.Value = Convert.ToDecimal(Preset.AngleUSL / 10);
        }

        /// <summary>
        /// Inverse of TorqueUnitChanged: reads both spinners in the shown unit and stores them as
        /// N·m. Only one unit button is checked, so at most one branch applies.
        /// </summary>
        private void TorqueValueChanged()
        {
            Func<double, double> convertMethod = new Func<double, double>((nm) => { return nm; });

            if (rdoUnitLbfIn.Checked)
            {
                convertMethod = ConvertTorqueUnit.LbfIn2Nm;
            }

            if (rdoUnitLbfFt.Checked)
            {
                convertMethod = ConvertTorqueUnit.LbfFt2Nm;
            }

            if (rdoUnitKgfCm.Checked)
            {
                convertMethod = ConvertTorqueUnit.KgfCm2Nm;
            }

            if (rdoUnitKgfM.Checked)
            {
                convertMethod = ConvertTorqueUnit.KgfM2Nm;
            }

            originTorqLSL_NM = Convert.ToDecimal(convertMethod(Convert.ToDouble(txtTorqLSL.Value)));
            originTorqUSL_NM = Convert.ToDecimal(convertMethod(Convert.ToDouble(txtTorqUSL.Value)));
        }

        /// <summary>
        /// In torque plus angle mode only the torque LSL is editable; the USL keeps its last N·m
        /// value, which OK still saves.
        /// </summary>
        private void ModeChanged()
        {
            txtTorqLSL.Enabled = rdoTorque.Checked || rdoTorqAng.Checked;
            txtTorqUSL.Enabled = (rdoTorque.Checked);
            txtAngLSL.Enabled = txtAngUSL.Enabled = (rdoAngle.Checked || rdoTorqAng.Checked);
            rdoUnitNm.Enabled = rdoUnitLbfIn.Enabled = rdoUnitLbfFt.Enabled = rdoUnitKgfCm.Enabled = rdoUnitKgfM.Enabled = (rdoTorque.Checked || rdoTorqAng.Checked);
        }

        /// <summary>
        /// A unit switch can run this twice, once per radio button whose state changes, but each
        /// run converts from the N·m fields, so the display ends the same.
        /// </summary>
        private void TorqueUnitChanged()
        {
            Func<double, double> convertMethod = new Func<double, double>((nm) => { return nm; });

            if (rdoUnitLbfIn.Checked)
            {
                convertMethod = ConvertTorqueUnit.Nm2LbfIn;
            }

            if (rdoUnitLbfFt.Checked)
            {
                convertMethod = ConvertTorqueUnit.Nm2LbfFt;
            }

            if (rdoUnitKgfCm.Checked)
            {
                convertMethod = ConvertTorqueUnit.Nm2KgfCm;
            }

            if (rdoUnitKgfM.Checked)
            {
                convertMethod = ConvertTorqueUnit.Nm2KgfM;
            }

            SetTorqueValue(convertMethod);
        }

        private void SetTorqueValue(Func<double, double> convertMethod)
        {
            // Detached so the bound and value changes below, which make NumericUpDown clamp and
            // raise ValueChanged, do not rewrite the N·m fields from intermediate values.
            txtTorqLSL.ValueChanged -= txtTorque_ValueChanged;
            txtTorqUSL.ValueChanged -= txtTorque_ValueChanged;

            txtTorqLSL.Minimum = Convert.ToDecimal(convertMethod(etwDeviceInfo.ModelNumber.TorqueRange.MinValue));
            txtTorqLSL.Maximum = Convert.ToDecimal(convertMethod(etwDeviceInfo.ModelNumber.TorqueRange.MaxValue));
            txtTorqUSL.Minimum = Convert.ToDecimal(convertMethod(etwDeviceInfo.ModelNumber.TorqueRange.MinValue));
            txtTorqUSL.Maximum = Convert.ToDecimal(convertMethod(etwDeviceInfo.ModelNumber.TorqueRange.MaxValue));

            // Clamped into the converted device range, e.g. a stored LSL below the model minimum
            // shows as the minimum; the USL uses the LSL bounds, which are set identically. The
            // N·m fields are left as they were.
            txtTorqLSL.Value = Math.Max(Math.Min(Convert.ToDecimal(convertMethod(Convert.ToDouble(originTorqLSL_NM))), txtTorqLSL.Maximum), txtTorqLSL.Minimum);
            txtTorqUSL.Value = Math.Max(Math.Min(Convert.ToDecimal(convertMethod(Convert.ToDouble(originTorqUSL_NM))), txtTorqLSL.Maximum), txtTorqLSL.Minimum);

            txtTorqLSL.ValueChanged += txtTorque_ValueChanged;
            txtTorqUSL.ValueChanged += txtTorque_ValueChanged;
        }

        #endregion 方法

        #region 事件處理

        private void FrmPreset_Load(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is filled from the controls, so values not set here come from
            // ETWPreset's own defaults.
            Preset = new ETWPreset();
            Preset.NumOfJobs = Convert.ToInt32(txtScrew.Value);
            Preset.Direction = rdoCW.Checked ? ConstantClockwise.Direction.CLOCKWISE : ConstantClockwise.Direction.COUNTERCLOCKWISE;
            Preset.Mode = ConstantProdMode.ProdMode.T_ONLY;

            if (rdoAngle.Checked)
            {
                Preset.Mode = ConstantProdMode.ProdMode.A_ONLY;
            }
            else if (rdoTorqAng.Checked)
            {
                Preset.Mode = ConstantProdMode.ProdMode.T_A_BOTH;
            }

            // Torque limits come from the N·m fields, stored as float; without torque the
            // constructor's defaults are used again.
            if (rdoTorque.Checked || rdoTorqAng.Checked)
            {
                Preset.TorqueLSL = Convert.ToSingle(originTorqLSL_NM);
                Preset.TorqueUSL = Convert.ToSingle(originTorqUSL_NM);
            }
            else
            {
                Preset.TorqueLSL = etwDeviceInfo.ModelNumber.TorqueRange.MinValue;
                Preset.TorqueUSL = Preset.TorqueLSL * (double)ConstantCommon.T_USL_MIN_RATE;
            }

            if (rdoAngle.Checked || rdoTorqAng.Checked)
            {
                // Spinner 123.4 is stored as 1234 tenths of a degree.
                Preset.AngleLSL = Convert.ToInt32(txtAngLSL.Value * 10);
                Preset.AngleUSL = Convert.ToInt32(txtAngUSL.Value * 10);
            }
            else
            {
                // Without angle, LSL is 0 and USL is A_USL_AUTO_RISE degrees in tenths.
                Preset.AngleLSL = 0;
                Preset.AngleUSL = Preset.AngleLSL + (double)ConstantCommon.A_USL_AUTO_RISE * 10;
            }

            Preset.Index = Convert.ToInt32(txtIndex.Text.Replace("P", ""));

            // DialogResult OK tells the caller that Preset now holds the edited values.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Keeps USL at least LSL times T_USL_MIN_RATE. Each assignment below raises this handler
        /// again; on that pass the condition no longer holds, so the else branch runs
        /// TorqueValueChanged and the N·m fields are updated through that re-entry. A zero rate
        /// falls back to the model minimum for LSL.
        /// </summary>
        private void txtTorque_ValueChanged(object sender, EventArgs e)
        {
            if (txtTorqLSL.Value * ConstantCommon.T_USL_MIN_RATE > txtTorqUSL.Value)
            {
                if (txtTorqLSL.Value * ConstantCommon.T_USL_MIN_RATE <= txtTorqUSL.Maximum)
                {
                    txtTorqUSL.Value = txtTorqLSL.Value * ConstantCommon.T_USL_MIN_RATE;
                }
                else
                {
                    txtTorqUSL.Value = txtTorqUSL.Maximum;
                    txtTorqLSL.Value = ConstantCommon.T_USL_MIN_RATE != 0m ?
                        txtTorqUSL.Value / ConstantCommon.T_USL_MIN_RATE : Convert.ToDecimal(etwDeviceInfo.ModelNumber.TorqueRange.MinValue);
                }
            }
            else
            {
                // An edit already within the rule only syncs the N·m fields.
                TorqueValueChanged();
            }
        }

        private void txtAngle_ValueChanged(object sender, EventArgs e)
        {
            // The angle USL always stays above LSL. It is pushed up by A_USL_AUTO_RISE, which here
            // is in degrees because the spinner is not scaled. Where that would pass the top of the
            // range, USL is pinned to Maximum and LSL is pulled down below it, as for the torque.
            if (txtAngLSL.Value >= txtAngUSL.Value)
            {
                // Each assignment here raises this handler again, which then does nothing because
                // LSL is below USL; angle values stay in the spinners until OK reads them.
                if (txtAngLSL.Value + ConstantCommon.A_USL_AUTO_RISE <= txtAngUSL.Maximum)
                {
                    txtAngUSL.Value = txtAngLSL.Value + ConstantCommon.A_USL_AUTO_RISE;
                }
                else
                {
                    txtAngUSL.Value = txtAngUSL.Maximum;
                    txtAngLSL.Value = txtAngUSL.Maximum - ConstantCommon.A_USL_AUTO_RISE;
                }
            }
        }

        /// <summary>
        /// Both radio buttons of a switch raise this, and ModeChanged reads the current state, so
        /// running twice gives the same result.
        /// </summary>
        private void rdoMode_CheckedChanged(object sender, EventArgs e)
        {
            ModeChanged();
        }

        private void rdoUnit_CheckedChanged(object sender, EventArgs e)
        {
            TorqueUnitChanged();
        }

        #endregion 事件處理
    }
}
