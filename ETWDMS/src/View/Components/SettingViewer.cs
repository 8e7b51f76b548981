/*
 * Lets the user edit a device's settings, with a section toolbar beside a scrolling panel of
 * grouped controls. When the device reports settings loaded, SetSettings copies its values into
 * the controls. Each radio or numeric change calls SettingChangedCheck, which compares every
 * control with the device or AppConfig value and rebuilds changedFlag. A 100 ms timer then enables
 * Apply and Reset from that flag. Apply runs WriteSettings, which copies only the changed groups
 * back to the device and hands it changedFlag. The section buttons and the panel's scroll position
 * are kept in step in both directions.
 */
using ETWDMS.Common;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Core;
using System;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace ETWDMS.View.Components
{
    public partial class SettingViewer : UserControl
    {

        #region 串口
        /// <summary>
        /// Backing field for the ETWDevice property. Most change checks and both read and write
        /// paths dereference it, so they throw while it is null.
        /// </summary>
        private ETWDevice etwDevice = null;
        /// <summary>
        /// ETW设备对象，控制ETW
        /// </summary>
        [Category("ETW")]
        [Description("ETW device component.")]
        [Browsable(true)]
        public ETWDevice ETWDevice
        {
            get { return etwDevice; }
            // Subscribing here means a device assigned at any time still feeds loads into
            // SetSettings and saves into the confirmation message.
            set
            {
                etwDevice = value;
                if (etwDevice != null)
                {
                    // SettingLoaded refreshes every control from the device, and SettingSaved only
                    // shows a message.
                    etwDevice.SettingLoaded += EtwDevice_SettingLoaded;
                    etwDevice.SettingSaved += EtwDevice_SettingSaved;
                }
            }
        }
        #endregion

        #region 界面控件
        /// <summary>
        /// 简易模式类型单选框组
        /// </summary>
        private RadioButton[] rdoSimpModeGroup;
        /// <summary>
        /// 简易模式单位单选框组
        /// </summary>
        private RadioButton[] rdoSimpUnitGroup;
        /// <summary>
        /// 生产模式类型单选框组
        /// </summary>
        private RadioButton[] rdoProdUnitGroup;
        /// <summary>
        /// 开机模式单选框组
        /// </summary>
        private RadioButton[] rdoModeOptionGroup;
        /// <summary>
        /// 语言类型单选框组
        /// </summary>
        private RadioButton[] rdoLanguageGroup;
        /// <summary>
        /// 翻转显示单选框组
        /// </summary>
        private RadioButton[] rdoReverseDispGroup;
        /// <summary>
        /// 显示内容单选框组
        /// </summary>
        private RadioButton[] rdoContentDispGroup;
        /// <summary>
        /// 时间同步方式单选框组
        /// </summary>
        private RadioButton[] rdoDatetimeGroup;
        /// <summary>
        /// 蜂鸣提醒单选框组
        /// </summary>
        private RadioButton[] rdoBeepGroup;
        /// <summary>
        /// 振动提醒单选框组
        /// </summary>
        private RadioButton[] rdoVibrateGroup;
        /// <summary>
        /// 角度选项单选框组
        /// </summary>
        private RadioButton[] rdoAngOptGroup;
        /// <summary>
        /// 单选框对组
        /// </summary>
        private RadioButton[][] rdoGroups;
        /// <summary>
        /// 设定分区按钮
        /// </summary>
        private ToolStripButton[] settingButtons;
        /// <summary>
        /// 设定分区
        /// </summary>
        private Control[] settingControls;
        #endregion

        #region 参数修改(确认/放弃)相关
        /// <summary>
        /// 参数更改标志枚举
        /// </summary>
        public enum SettingChangedFlag : int
        {
            /// <summary>
            /// 无更改
            /// </summary>
            NONE = 0,
            /// <summary>
            /// 简易模式类型
            /// </summary>
            SimpMode = 0x01,
            /// <summary>
            /// 简易模式单位
            /// </summary>
            SimpModeUnit = 0x02,
            /// <summary>
            /// 生产模式类型
            /// </summary>
            ProdModeUnit = 0x04,
            /// <summary>
            /// 开机模式
            /// </summary>
            ModeOption = 0x08,
            /// <summary>
            /// 语言
            /// </summary>
            Language = 0x10,
            /// <summary>
            /// 显示类型
            /// </summary>
            DigitalSettings = 0x20,
            /// <summary>
            /// 亮度
            /// </summary>
            Brightness = 0x40,
            /// <summary>
            /// 自动同步时间
            /// </summary>
            AutoSyncDatetime = 0x80,
            /// <summary>
            /// 自动关机时间
            /// </summary>
            AutoOffTime = 0x100,
            /// <summary>
            /// 记录方法
            /// </summary>
            RecordMethod = 0x200,
            /// <summary>
            /// 提醒方法
            /// </summary>
            AlertMethod = 0x400,
        }
        /// <summary>
        /// 更改标志
        /// </summary>
        private SettingChangedFlag changedFlag = SettingChangedFlag.NONE;
        #endregion

        #region 是否更改判定
        /// <summary>
        /// 简易模式类型是否更改
        /// </summary>
        private bool SimpModeChanged
        {
            // Here "changed" means the on-screen choice differs from the device value. The device
            // must be set, and its value must be a valid index into the group. The target offset
            // is written with the simple mode, so a changed offset counts too.
            get { return !rdoSimpModeGroup[(int)ETWDevice.SimpMode].Checked || txtTarget.Value != ETWDevice.TargetOffset; }
        }

        /// <summary>
        /// 简易模式单位是否更改
        /// </summary>
        private bool SimpModeUnitChanged
        {
            // The enum value is used directly as an array index, so TorqueUnit must be ordered
            // N.m, lbf.in, lbf.ft, kgf.cm, kgf.m like rdoSimpUnitGroup. A value outside 0..4
            // throws IndexOutOfRangeException.
            get { return !rdoSimpUnitGroup[(int)ETWDevice.SimpModeUnit].Checked; }
        }

        /// <summary>
        /// 生产模式类型是否更改
        /// </summary>
        private bool ProdModeUnitChanged
        {
            // Same index rule as the simple-mode unit, applied to rdoProdUnitGroup.
            get { return !rdoProdUnitGroup[(int)ETWDevice.ProdModeUnit].Checked; }
        }

        /// <summary>
        /// 开机模式是否更改
        /// </summary>
        private bool ModeOptionChanged
        {
            // ETWMode 0 selects Simple and 1 selects Production, following the order of
            // rdoModeOptionGroup.
            get { return !rdoModeOptionGroup[(int)ETWDevice.ETWMode].Checked; }
        }

        /// <summary>
        /// 语言类型是否更改
        /// </summary>
        private bool LanguageChanged
        {
            // Language 0 selects English and 1 selects Chinese, following the order of
            // rdoLanguageGroup.
            get { return !rdoLanguageGroup[(int)ETWDevice.Language].Checked; }
        }

        /// <summary>
        /// 显示类型是否更改
        /// </summary>
        private bool DigitalSettingsChanged
        {
            get
            {
                // Each bool becomes 0 or 1. The reverse group is ordered so that index points at
                // the button matching the device, hence the negation. The content and angle groups
                // are ordered the other way, so a checked button at that index means the screen
                // disagrees. For example, FullDisplay true gives index 1, which is rdoSimplified.
                // If that button is checked, the setting has changed.
                return
                    !rdoReverseDispGroup[Convert.ToInt32(ETWDevice.ReverseDisplay)].Checked ||
                    rdoContentDispGroup[Convert.ToInt32(ETWDevice.FullDisplay)].Checked ||
                    rdoAngOptGroup[Convert.ToInt32(ETWDevice.AngleEnabled)].Checked;
            }
        }

        /// <summary>
        /// 亮度是否更改
        /// </summary>
        private bool BrightnessChanged
        {
            // Compares the clamped, rounded NUD value with the device's integer brightness.
            get { return txtBrightness.Value != ETWDevice.Brightness; }
        }

        /// <summary>
        /// 自动同步时间是否更改
        /// </summary>
        private bool AutoSyncDatetimeChanged
        {
            // The time-sync choice lives in AppConfig. The group is ordered Auto, Manual, so
            // AutoSyncDatetime true gives index 1, which is Manual. A checked Manual button
            // therefore means the choice differs from the stored one.
            get { return rdoDatetimeGroup[Convert.ToInt32(AppConfig.AutoSyncDatetime)].Checked; }
        }

        /// <summary>
        /// 自动关机时间是否更改
        /// </summary>
        private bool AutoOffTimeChanged
        {
            // Minutes of idle time. A value of 0 is a real setting, as the designer label shows.
            get { return txtAutoOffTime.Value != ETWDevice.AutoOffTime; }
        }

        /// <summary>
        /// 记录方法是否更改
        /// </summary>
        private bool RecordMethodChanged
        {
            // Seconds before an automatic record, where 0 means manual only. The NUD range is
            // 0..30.
            get { return txtMethodRecord.Value != ETWDevice.RecordMethod; }
        }

        /// <summary>
        /// 提醒方法是否更改
        /// </summary>
        private bool AlertMethodChanged
        {
            get
            {
                // Either channel differing marks the whole alert method as changed. Both groups
                // index the same AlertMethod enum in the order Off, Low, Mid, High.
                return
                !rdoBeepGroup[(int)ETWDevice.AlertMethodBeep].Checked ||
                !rdoVibrateGroup[(int)ETWDevice.AlertMethodVibrate].Checked;
            }
        }
        #endregion

        #region 参数读写流程
        /// <summary>
        /// 恢复默认设定
        /// </summary>
        private void FactoryDefault()
        {
            // The device is reset only after a Yes. The controls refresh later if the device
            // raises SettingLoaded.
            if (
                MessageBox.Show
                ("Confirm to recover factory Settings?",
                "Infomation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk
                )
                    == DialogResult.Yes
                )
            {
                ETWDevice.SetToFactoryDefault();
            }
        }
        #endregion

        #region 界面辅助
        /// <summary>
        /// 初始化分组
        /// </summary>
        private void RdoInit()
        {
            // MouseWheel is hooked here because the designer only wires Scroll and Paint for the
            // panel.
            pnlSetting.MouseWheel += PnlSetting_MouseWheel;
            // The order of every array below is a contract. Array position equals the numeric
            // value of the matching device enum, and both SetSettings and WriteSettings convert
            // between them by index.
            rdoSimpModeGroup = new RadioButton[]
            {
                rdoPeak, rdoTrace, rdoTarget
            };

            rdoSimpUnitGroup = new RadioButton[]
            {
                rdoSimpNm, rdoSimpLbfIn, rdoSimpLbfFt, rdoSimpKgfCm, rdoSimpKgfM
            };

            rdoProdUnitGroup = new RadioButton[]
            {
                rdoProdNm, rdoProdLbfIn, rdoProdLbfFt, rdoProdKgfCm, rdoProdKgfM
            };

            rdoModeOptionGroup = new RadioButton[]
            {
                rdoSimpMode, rdoProdMode
            };

            rdoLanguageGroup = new RadioButton[]
            {
                rdoEn, rdoCn
            };

            rdoReverseDispGroup = new RadioButton[]
            {
                rdoNormal, rdoReverse
            };

            rdoContentDispGroup = new RadioButton[]
            {
                rdoFull, rdoSimplified
            };

            rdoDatetimeGroup = new RadioButton[]
            {
                rdoAutotime, rdoManual
            };

            rdoBeepGroup = new RadioButton[]
            {
                rdoBeepOff, rdoBeepLow, rdoBeepMid, rdoBeepHigh
            };

            rdoVibrateGroup = new RadioButton[]
            {
                rdoVbrtOff, rdoVbrtLow, rdoVbrtMid, rdoVbrtHigh
            };

            rdoAngOptGroup = new RadioButton[]
            {
                rdoAngEnabled, rdoAngDisabled
            };

            // Lists every group so rdoGroup_Click can find which group a clicked button belongs
            // to. A radio button left out here could never become checked, because AutoCheck is
            // off.
            rdoGroups = new RadioButton[][]
            {
                rdoSimpModeGroup,
                rdoSimpUnitGroup,
                rdoProdUnitGroup,
                rdoModeOptionGroup,
                rdoLanguageGroup,
                rdoReverseDispGroup,
                rdoContentDispGroup,
                rdoDatetimeGroup,
                rdoBeepGroup,
                rdoVibrateGroup,
                rdoAngOptGroup,
            };

            // settingButtons and settingControls are parallel arrays. Button i scrolls to section
            // i, and section i being first visible highlights button i.
            settingButtons = new ToolStripButton[]
            {
                btnMode, btnDisplay, btnSystem, btnOperate, btnMisc, btnCalb
            };
            settingControls = new Control[]
            {
                gbMode, gbDisplay, gbSystem, gbOperate, gbMisc, gbCalibrate
            };

        }

        /// <summary>
        /// 更换为选中的按钮
        /// </summary>
        /// <param name="curBtn">按钮</param>
        private void SetModeButton(ToolStripButton curBtn)
        {
            // Returning early avoids clearing and re-checking the buttons when the section has not
            // changed, which happens on every scroll tick.
            if (curBtn.Checked) return;
            foreach (ToolStripButton btn in settingButtons)
            {
                btn.Checked = false;
            }
            curBtn.Checked = true;
        }

        /// <summary>
        /// 设定列滚动
        /// </summary>
        private void SettingPanelScroll()
        {
            // If no section has a non-negative Top, the loop ends with index at the last section,
            // so Calibrate is highlighted.
            int index = 0;
            for (int i = 0; i < settingControls.Length; i++)
            {
                index = i;
                // Top is measured from the panel's visible area, so sections scrolled past have
                // negative Top. For example, if gbMode sits at -300 and gbDisplay at 49, Display
                // is chosen.
                if (settingControls[i].Top >= 0)
                    break;
            }
            // This highlights the first section whose top edge is still on screen.
            SetModeButton(settingButtons[index]);
        }

        /// <summary>
        /// 设定参数
        /// </summary>
        /// <returns></returns>
        private void SetSettings()
        {
            try
            {
                // rdoGroup_Click is called directly to check the device's choice and clear its
                // siblings. The resulting CheckedChanged events recompute changedFlag as each
                // group is set.
                rdoGroup_Click(rdoSimpModeGroup[(int)ETWDevice.SimpMode], new EventArgs());
                // NumericUpDown.Value throws outside Minimum..Maximum, so device values are
                // clamped first. For example, a TargetOffset of 15 becomes 10 and 0 becomes 1.
                txtTarget.Value = Math.Max(Math.Min(ETWDevice.TargetOffset, txtTarget.Maximum), txtTarget.Minimum);
                rdoGroup_Click(rdoSimpUnitGroup[(int)ETWDevice.SimpModeUnit], new EventArgs());
                rdoGroup_Click(rdoProdUnitGroup[(int)ETWDevice.ProdModeUnit], new EventArgs());
                rdoGroup_Click(rdoModeOptionGroup[(int)ETWDevice.ETWMode], new EventArgs());
                rdoGroup_Click(rdoLanguageGroup[(int)ETWDevice.Language], new EventArgs());
                // Device booleans are mapped to the named button here rather than through the
                // group index.
                if (ETWDevice.ReverseDisplay) rdoGroup_Click(rdoReverse, new EventArgs());
                else rdoGroup_Click(rdoNormal, new EventArgs());
                txtBrightness.Value = Math.Max(Math.Min(ETWDevice.Brightness, txtBrightness.Maximum), txtBrightness.Minimum);
                if (ETWDevice.FullDisplay) rdoGroup_Click(rdoFull, new EventArgs());
                else rdoGroup_Click(rdoSimplified, new EventArgs());
                // The time-sync choice comes from AppConfig, not the device. Selecting Auto here
                // also writes the PC clock to the device through rdoGroup_CheckedChanged; Auto is
                // cleared first so that every load raises that change, not only the first.
                rdoAutotime.Checked = false;
                // When Auto is chosen, the click handler's CheckedChanged path also pushes
                // DateTime.Now to the device.
                if (AppConfig.AutoSyncDatetime) rdoGroup_Click(rdoAutotime, new EventArgs());
                else rdoGroup_Click(rdoManual, new EventArgs());
                txtAutoOffTime.Value = Math.Max(Math.Min(ETWDevice.AutoOffTime, txtAutoOffTime.Maximum), txtAutoOffTime.Minimum);
                txtMethodRecord.Value = Math.Max(Math.Min(ETWDevice.RecordMethod, txtMethodRecord.Maximum), txtMethodRecord.Minimum);
                rdoGroup_Click(rdoBeepGroup[(int)ETWDevice.AlertMethodBeep], new EventArgs());
                rdoGroup_Click(rdoVibrateGroup[(int)ETWDevice.AlertMethodVibrate], new EventArgs());
                if (ETWDevice.AngleEnabled) rdoGroup_Click(rdoAngEnabled, new EventArgs());
                else rdoGroup_Click(rdoAngDisabled, new EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// 写入参数
        /// </summary>
        /// <returns></returns>
        private void WriteSettings()
        {
            try
            {
                #region 需弹窗提示的设置
                // Set when angle, reverse display or brightness differ from the device. These
                // three need a reboot, and the user can cancel the whole write.
                bool askToReset = false;

                askToReset |= rdoAngEnabled.Checked != ETWDevice.AngleEnabled;

                askToReset |= rdoReverse.Checked != ETWDevice.ReverseDisplay;

                askToReset |= txtBrightness.Value != ETWDevice.Brightness;

                // Answering No returns before any device property is touched, so nothing is
                // written.
                if (askToReset && MessageBox.Show
                ("You must reboot the ETW for the changed Settings to take effect.",
                "Information",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk
                ) == DialogResult.No) return;
                #endregion

                #region 将参数结构体修改值赋值入参数
                // Each block first checks the *Changed property against the old device value, then
                // assigns. The checked button's position becomes the enum value by cast.
                if (SimpModeChanged)
                    for (int i = 0; i < rdoSimpModeGroup.Length; i++)
                    {
                        if (rdoSimpModeGroup[i].Checked)
                        {
                            // For example, Track checked is index 1, so SimpMode becomes enum
                            // value 1.
                            ETWDevice.SimpMode = (ConstantSimpMode.SimpMode)i;
                            // The target offset is sent together with the simple mode.
                            ETWDevice.TargetOffset = (int)txtTarget.Value;
                            break;
                        }
                    }

                if (SimpModeUnitChanged)
                    for (int i = 0; i < rdoSimpUnitGroup.Length; i++)
                    {
                        if (rdoSimpUnitGroup[i].Checked)
                        {
                            ETWDevice.SimpModeUnit = (ConstantUnit.TorqueUnit)i;
                            break;
                        }
                    }

                if (ProdModeUnitChanged)
                    for (int i = 0; i < rdoProdUnitGroup.Length; i++)
                    {
                        if (rdoProdUnitGroup[i].Checked)
                        {
                            ETWDevice.ProdModeUnit = (ConstantUnit.TorqueUnit)i;
                            break;
                        }
                    }

                if (ModeOptionChanged)
                    for (int i = 0; i < rdoModeOptionGroup.Length; i++)
                    {
                        if (rdoModeOptionGroup[i].Checked)
                        {
                            ETWDevice.ETWMode = (ConstantETWMode.ETWMode)i;
                            break;
                        }
                    }

                if (LanguageChanged)
                    for (int i = 0; i < rdoLanguageGroup.Length; i++)
                    {
                        if (rdoLanguageGroup[i].Checked)
                        {
                            ETWDevice.Language = (ConstantLanguage.Language)i;
                            break;
                        }
                    }

                // Reverse, full display and angle are written together whenever any of them
                // differs.
                if (DigitalSettingsChanged)
                {
                    ETWDevice.ReverseDisplay = rdoReverse.Checked;
                    ETWDevice.FullDisplay = rdoFull.Checked;
                    ETWDevice.AngleEnabled = rdoAngEnabled.Checked;
                }

                if (BrightnessChanged) ETWDevice.Brightness = (int)txtBrightness.Value;

                // This setting goes to AppConfig, not to the device.
                if (AutoSyncDatetimeChanged) AppConfig.AutoSyncDatetime = rdoAutotime.Checked;
                if (AutoOffTimeChanged) ETWDevice.AutoOffTime = (int)txtAutoOffTime.Value;
                if (RecordMethodChanged) ETWDevice.RecordMethod = (int)txtMethodRecord.Value;
                if (AlertMethodChanged)
                {
                    for (int i = 0; i < rdoBeepGroup.Length; i++)
                    {
                        if (rdoBeepGroup[i].Checked)
                        {
                            ETWDevice.AlertMethodBeep = (ConstantAlertMethod.AlertMethod)i;
                            break;
                        }
                    }

                    for (int i = 0; i < rdoVibrateGroup.Length; i++)
                    {
                        if (rdoVibrateGroup[i].Checked)
                        {
                            ETWDevice.AlertMethodVibrate = (ConstantAlertMethod.AlertMethod)i;
                            break;
                        }
                    }
                }
                #endregion

                // changedFlag was built by the last control event, before the assignments above.
                // Rechecking now would compare against the values just assigned. askToReset tells
                // the device the write includes reboot-only settings.
                if (!ETWDevice.WriteSettings(changedFlag, askToReset))
                {
                    // A false result from the device write drops the connection. The timer then
                    // disables the whole control on its next tick.
                    ETWDevice.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // The settings may be only partly applied, so the user is told.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// 参数更改检测
        /// </summary>
        private void SettingChangedCheck()
        {
            // The flag is rebuilt from zero on every control event, so reverting a control clears
            // its bit. For example, only a brightness change leaves 0x40.
            changedFlag = SettingChangedFlag.NONE;
            if (SimpModeChanged) changedFlag |= SettingChangedFlag.SimpMode;
            if (SimpModeUnitChanged) changedFlag |= SettingChangedFlag.SimpModeUnit;
            if (ProdModeUnitChanged) changedFlag |= SettingChangedFlag.ProdModeUnit;
            if (ModeOptionChanged) changedFlag |= SettingChangedFlag.ModeOption;
            if (LanguageChanged) changedFlag |= SettingChangedFlag.Language;
            if (DigitalSettingsChanged) changedFlag |= SettingChangedFlag.DigitalSettings;
            if (BrightnessChanged) changedFlag |= SettingChangedFlag.Brightness;
            if (AutoSyncDatetimeChanged) changedFlag |= SettingChangedFlag.AutoSyncDatetime;
            if (AutoOffTimeChanged) changedFlag |= SettingChangedFlag.AutoOffTime;
            if (RecordMethodChanged) changedFlag |= SettingChangedFlag.RecordMethod;
            if (AlertMethodChanged) changedFlag |= SettingChangedFlag.AlertMethod;
        }

        /// <summary>
        /// 界面刷新定时器
        /// </summary>
        private readonly System.Timers.Timer tmrUIUpdate = new System.Timers.Timer(100);

        /// <summary>
        /// UI更新
        /// </summary>
        private void UIUpdate()
        {
            // Read-only means there is no device or it is disconnected.
            bool isReadOnly = (ETWDevice == null) || (ETWDevice != null && !ETWDevice.IsConnected);
            bool isConnected = ETWDevice != null && ETWDevice.IsConnected;

            // This reduces to isConnected, so every control is greyed out while no device is
            // connected.
            this.Enabled = !isReadOnly & isConnected;
            // Apply and Reset are both enabled only while at least one flag bit is set.
            btnApply.Enabled = (btnReset.Enabled = changedFlag != SettingChangedFlag.NONE);

            // The ± percent offset only applies to Target mode.
            txtTarget.Enabled = rdoTarget.Checked;
            dtpDatetime.Enabled = (btnSetDatetime.Enabled = rdoManual.Checked);
        }
        #endregion

        #region 界面控件事件刷新
        public SettingViewer()
        {
            // InitializeComponent must run first because RdoInit builds its arrays from the
            // designer-created controls.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Until this runs, settingControls is null. The Resize handler guards against that.
            RdoInit();
        }

        /// <summary>
        /// Raised by the two page links with a ConstantPage value cast to int. With no subscriber,
        /// nothing happens.
        /// </summary>
        public event PageTurningHandler PageTurning;
        public delegate void PageTurningHandler(object sender, PageTurningEventArgs e);

        private void SettingViewer_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            // System.Timers.Timer fires on a thread-pool thread. The elapsed handler marshals to
            // the UI thread. Skipping this in design mode keeps the designer from running it.
            tmrUIUpdate.Elapsed += TmrUIUpdate_Elapsed;
            tmrUIUpdate.Start();
        }

        private void EtwDevice_SettingLoaded(object sender, EventArgs e)
        {
            // Invoke runs SetSettings on the control's UI thread and blocks the caller until it
            // finishes, so the event can be raised from another thread.
            this.Invoke(new MethodInvoker(() =>
            {
                SetSettings();
            }));
        }

        private void EtwDevice_SettingSaved(object sender, EventArgs e)
        {
            // Shown directly on whatever thread raises SettingSaved.
            MessageBox.Show
                ("The new Settings are in effect.",
                "Information",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
                );
        }

        /// <summary>
        /// 应用按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Click already runs on the UI thread, so this Invoke executes WriteSettings inline.
            this.Invoke(new MethodInvoker(() =>
            {
                WriteSettings();
            }));
        }

        /// <summary>
        /// 取消按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (
                MessageBox.Show
                ("Confirm to abort the changes of Settings?",
                "Infomation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk
                )
                    == DialogResult.Yes
                )
            {
                // Reloading the device values re-raises the change events. That recomputes
                // changedFlag to NONE and disables Apply and Reset on the next tick.
                SetSettings();
            }
        }

        /// <summary>
        /// 恢复出厂默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            FactoryDefault();
        }

        private void btnFactoryDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FactoryDefault();
        }

        /// <summary>
        /// 设定按键分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoGroup_Click(object sender, EventArgs e)
        {
            // Every radio button has AutoCheck off, so exclusivity is enforced here across groups
            // that share one GroupBox. Mono toggles Checked before Click even with AutoCheck off,
            // so the other buttons are cleared whatever the clicked one shows.
            RadioButton curBtn = sender as RadioButton;
            // If sender is in no group, the loop finds nothing and no button changes.
            foreach (RadioButton[] buttons in rdoGroups)
            {
                if (buttons.Contains(curBtn))
                {
                    foreach (RadioButton button in buttons)
                    {
                        // Only a checked button raises CheckedChanged when it is cleared.
                        if (button != curBtn) button.Checked = false;
                    }
                    // Checking the clicked button last means its CheckedChanged, if any,
                    // recomputes flags with the group already holding exactly one checked button.
                    curBtn.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 设定按键值已更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoGroup_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton curBtn = sender as RadioButton;
            // Only the transition to Auto syncs the clock. Leaving Auto, or any other button, just
            // rechecks flags.
            if (curBtn == rdoAutotime && curBtn.Checked)
            {
                ETWDevice.WriteDatetime(DateTime.Now);
            }
            // This runs for the button being cleared as well as the one being checked, so flags
            // may be recomputed twice per click.
            SettingChangedCheck();
        }

        /// <summary>
        /// 设定NUD已更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_ValueChanged(object sender, EventArgs e)
        {
            SettingChangedCheck();
        }

        /// <summary>
        /// 亮度NUD已更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Rounds down to a multiple of Increment, then clamps. For example, 47 gives 47 - 2 =
            // 45. Setting 45 raises ValueChanged once more, but the second pass leaves 45
            // unchanged and the recursion stops.
            txtBrightness.Value = Math.Max(Math.Min(txtBrightness.Value - (txtBrightness.Value % txtBrightness.Increment), txtBrightness.Maximum), txtBrightness.Minimum);
            // The nested pass from the assignment above also reaches this call, so flags may be
            // recomputed twice.
            txt_ValueChanged(sender, e);
        }

        /// <summary>
        /// 更换为选中的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMode_Click(object sender, EventArgs e)
        {
            ToolStripButton curBtn = sender as ToolStripButton;
            for (int i = 0; i < settingButtons.Length; i++)
            {
                if (settingButtons[i] == curBtn)
                {
                    // AutoScrollPosition reads back as a negative offset but is set as a positive
                    // one. For example, scrolled 300 with gbDisplay Top at 62 gives 62 + 300 - 8 =
                    // 354, which leaves gbDisplay at the top padding.
                    pnlSetting.AutoScrollPosition = new System.Drawing.Point(0, settingControls[i].Top - pnlSetting.AutoScrollPosition.Y - pnlSetting.Padding.Top);
                    break;
                }
            }
            SetModeButton(curBtn);
        }
        #endregion

        #region 额外界面跳转
        /// <summary>
        /// 跳转预设页响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProdMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page index travels as an int in the event arguments. The handler decides the
            // navigation.
            PageTurning?.Invoke(this, new PageTurningEventArgs((int)ConstantPage.PresetPage));
        }

        /// <summary>
        /// 跳转记录页响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHisData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageTurning?.Invoke(this, new PageTurningEventArgs((int)ConstantPage.RecordPage));
        }
        #endregion

        #region RTC同步
        /// <summary>
        /// RTC同步按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDatetime_Click(object sender, EventArgs e)
        {
            // Sends the picker's value, which is only editable while Manual is checked. The
            // message appears only when the write reports success.
            if (ETWDevice.WriteDatetime(dtpDatetime.Value))
            {
                MessageBox.Show("The datetime of ETW has paired!");
            }
        }
        #endregion

        #region 界面刷新
        private void TmrUIUpdate_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs off the UI thread, so the UIUpdate refresh is marshalled through
            // Invoke.
            this.Invoke(new MethodInvoker(() =>
            {
                UIUpdate();
            }));
        }
        #endregion

        #region 界面滚动
        /// <summary>
        /// 设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlSetting_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel scrolling does not raise Scroll, so the section highlight is refreshed here
            // too.
            SettingPanelScroll();
        }

        /// <summary>
        /// 设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlSetting_Scroll(object sender, ScrollEventArgs e)
        {
            SettingPanelScroll();
        }

        /// <summary>
        /// 设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingViewer_Resize(object sender, EventArgs e)
        {
            // Mono auto-scales inside InitializeComponent, before RdoInit has built the sections.
            if (settingControls == null) return;
            // Layout changes move section tops, so the highlighted button is recalculated.
            SettingPanelScroll();
        }

        private void pnlSetting_Paint(object sender, PaintEventArgs e)
        {
            // Sizes the trailing spacer so the last section can scroll up to the top padding. For
            // example, 969 - 8 - 8 - 194 leaves 759. Without it, Calibrate could never be the
            // first visible section.
            pnlBlank.Height = pnlSetting.Height - pnlSetting.Padding.Top - pnlSetting.Padding.Bottom - settingControls[settingControls.Length - 1].Height;
        }
        #endregion

    }
}
