/*
 * Scans serial ports for devices, lists them in the device combo box, and connects the shared
 * ETWDevice on request; after a connection it loads settings, presets and, if the user agrees,
 * records on a background thread. A 100 ms timer redraws the toolbar from the connection state,
 * and a 1 s timer starts a new search only while nothing is connected and the list is empty.
 * Searches run on a worker thread under a lock and hand their results to the UI thread through
 * Invoke. A disconnect or interruption clears the list, so the next tick of the search timer
 * starts scanning again. Progress from the record and preset viewers is shown in a progress box on
 * the Record page.
 */
using ETWDMS.Common;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Core;
using ETWParameter = ETWDMS.Entities.ETWParameter;
using ETWDMS.Properties;
using ValreRa.Libs.Libs.Common;
using ValreRa.Libs.Libs.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace ETWDMS.View.Components
{
    /// <summary>
    /// 装置查看器
    /// </summary>
    public partial class DeviceViewer : UserControl
    {
        #region << 字段 >>

        /// <summary>
        /// 装置列表
        /// </summary>
        private Dictionary<string, ETWParameter.ETWDeviceInfo> etwDevices =
            new Dictionary<string, ETWParameter.ETWDeviceInfo>();

        /// <summary>
        /// 串口列表
        /// </summary>
        private List<string> portNameList = new List<string>();

        /// <summary>
        /// UI刷新计时器
        /// </summary>
        private readonly System.Timers.Timer tmrUIUpdate = new System.Timers.Timer(100);

        /// <summary>
        /// 装置检查计时器
        /// </summary>
        private readonly System.Timers.Timer tmrDeviceChecking = new System.Timers.Timer(1000);

        /// <summary>
        /// 装置检查锁：同一时间只进行一次搜索
        /// </summary>
        private readonly object deviceCheckingLock = new object();

        #endregion << 字段 >>

        /// <summary>
        /// 构造函数
        /// </summary>
        public DeviceViewer()
        {
            this.InitializeComponent();
            // Docking to Fill lets the host size the viewer; this is set after InitializeComponent
            // so it overrides the designer's fixed 1366x768 size.
            this.Dock = DockStyle.Fill;
        }

        #region << 方法 >>

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.WriteLog("+---------------------------------------------------+");
            this.WriteLog("|           e-Spec Data Management System           |");
            this.WriteLog("+---------------------------------------------------+");
            this.WriteLog("Finished initializing...");

            // Handlers are attached before Start so that no tick fires without a handler.
            tmrUIUpdate.Elapsed += this.TmrUIUpdate_Elapsed;
            tmrUIUpdate.Start();
            tmrDeviceChecking.Elapsed += this.TmrDeviceChecking_Elapsed;
            tmrDeviceChecking.Start();

            this.WriteLog("Ready to work...");

            // An immediate search fills the list without waiting one second for the first tick.
            this.DeviceChecking();
        }

        /// <summary>
        /// 保存记录
        /// </summary>
        public void SaveRecords()
        {
            // Lets the host save records through this viewer without access to the record viewer
            // field.
            this.vwrRecord.SaveRecords();
        }

        /// <summary>
        /// 装置检查
        /// </summary>
        private void DeviceChecking()
        {
            Thread thd = new Thread(() =>
            {
                // A search started while another one runs (the search button during a timed
                // search) waits for it, so two scans never open the ports or fill the fields at
                // once.
                lock (this.deviceCheckingLock)
                {
                    // Detaching the tick handler during a scan stops timer ticks from queueing
                    // more searches behind the lock; it is reattached once the results are read.
                    this.tmrDeviceChecking.Elapsed
                        -= this.TmrDeviceChecking_Elapsed;

                    // A separate probe object does the scan, so the shared etwDevice and its port
                    // settings stay unchanged.
                    var testDevice = new ETWDevice();

                    this.etwDevices =
                        testDevice.FindDevices(out this.portNameList);
                    var deviceInfoList = new List<string>();
                    for (int i = 0; i < this.portNameList.Count; i++)
                    {
                        // Display strings are built in portNameList order, which keeps combo
                        // indexes aligned with port names for btnConnect_Click.
                        deviceInfoList.Add(this.etwDevices[this.portNameList[i]].ToString());
                    }

                    this.tmrDeviceChecking.Elapsed
                        += this.TmrDeviceChecking_Elapsed;

                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The list is not replaced if the probe reports a connection and entries
                        // already exist; otherwise the list is rebuilt from scratch.
                        if (testDevice != null && testDevice.IsConnected
                         && this.cboDevice.Items.Count > 0)
                        {
                            return;
                        }

                        this.cboDevice.Items.Clear();
                        this.cboDevice.Items.AddRange(deviceInfoList.ToArray());

                        if (this.cboDevice.Items.Count > 0)
                        {
                            // Selecting the first entry enables the Connect button on the next
                            // UIUpdate, because that button needs SelectedIndex > -1.
                            this.cboDevice.SelectedIndex = 0;
                        }
                    }));
                }
            });
            thd.Start();
        }

        /// <summary>
        /// 装置连接
        /// </summary>
        /// <param name="portName">串口</param>
        /// <param name="baudRate">波特率</param>
        private void DeviceConnect(string portName, int baudRate)
        {
            this.etwDevice.PortName = portName;
            this.etwDevice.BaudRate = baudRate;
            // portName must be a key of etwDevices; this lookup sits outside the try, so only
            // failures from Connect itself are caught.
            this.etwDevice.ETW_DeviceInfo = this.etwDevices[portName];

            try
            {
                this.etwDevice.Connect();
                this.WriteLog(string.Format("<{0}> is opened!", portName));
            }
            catch (Exception ex)
            {
                this.WriteLog(string.Format("An exception occurred when opening <{0}>, reason: {1}!",
                    portName, ex.Message));
            }
        }

        /// <summary>
        /// 装置断开
        /// </summary>
        private void DeviceDisconnect()
        {
            if (this.etwDevice != null && this.etwDevice.IsConnected)
            {
                try
                {
                    this.etwDevice.Disconnect();
                    this.WriteLog(string.Format("<{0}> is closed!", this.etwDevice.PortName));
                }
                catch (Exception ex)
                {
                    this.WriteLog(string.Format(
                            "An exception occurred when closing <{0}>, reason: {1}!",
                            this.etwDevice.PortName, ex.Message));
                }
            }
        }

        /// <summary>
        /// 装置连接后加载
        /// </summary>
        private void DeviceDataLoading()
        {
            Thread thd = new Thread(() =>
            {
                // The single & runs both reads even if the first fails; loading goes on only if
                // both return true, e.g. true & false gives the connection-error path.
                if (this.etwDevice.GetSettings()
                  & this.vwrPreset.GetPresets())
                {
                    // This message box runs on the worker thread, so the UI thread stays
                    // responsive while the question is open.
                    if (MessageBox.Show(
                        "To load the latest record data immediately?",
                        "Infomation",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk)
                         == DialogResult.Yes)
                    {
                        this.vwrRecord.GetRecords(
                            ETWRecordCollection.RecordContentType.New);
                    }
                }
                else
                {
                    this.ConnectionException();
                }
            });
            thd.Start();

            // This line runs right after the thread starts, so in the log it may appear before or
            // after lines written by the loading thread.
            this.WriteLog("Loading data...");
        }

        /// <summary>
        /// 处理连接异常
        /// </summary>
        private void ConnectionException()
        {
            // Called from worker threads and device events, so only the ClearUI step is sent
            // through Invoke; the message box and the disconnect run on the calling thread.
            MessageBox.Show("Device disconnect! Please check the device connection.",
                "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);

            this.Invoke(new MethodInvoker(() =>
            {
                this.ClearUI();
            }));

            this.WriteLog("An exception connection occurred to the device!");

            // Disconnect comes last; DeviceDisconnect does nothing if the device already reports
            // itself as not connected.
            this.DeviceDisconnect();
        }

        /// <summary>
        /// 清除UI
        /// </summary>
        private void ClearUI()
        {
            this.pgbProgress.Packup();
            // Emptying the list is what lets the search timer resume scanning, since it skips
            // whenever the combo has entries.
            this.cboDevice.Items.Clear();
            this.UIUpdate();
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="total">总数</param>
        /// <param name="description">描述</param>
        private void SetProgress(uint progress, uint total, string description)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // The label adds counts to the description, e.g. 3 of 10 presets gives "Loading
                // presets... (3/10)".
                this.pgbProgress.SetProgress(
                    progress, total,
                    string.Format("{0} ({1}/{2})",
                    description, progress, total));
            }));
        }

        /// <summary>
        /// UI更新
        /// </summary>
        private void UIUpdate()
        {
            // Runs every 100 ms and after user actions, so these states follow the device even
            // without events.
            this.btnConnect.Enabled = this.cboDevice.SelectedIndex > -1;

            bool isEnabled = this.etwDevice == null
                || (this.etwDevice != null && !this.etwDevice.IsConnected);
            // Search and port selection are locked while connected, so the selected index keeps
            // matching the open port.
            this.btnDeviceSearch.Enabled = this.cboDevice.Enabled = isEnabled;

            bool isFlag = this.etwDevice != null && this.etwDevice.IsConnected;
            // Flag mirrors the real connection state, which sets the connect button's
            // Connect/Disconnect text and image.
            this.btnConnect.Flag = isFlag;

            // Disabling the tab control disables every viewer, so no page can start a new exchange
            // while the device is communicating.
            this.tabViewer.Enabled = !this.etwDevice.InCommunication;
        }

        /// <summary>
        /// 运行结果更新
        /// </summary>
        /// <param name="result"></param>
        private void OperResultUpdate(ConstantCommon.OperatingResult result)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                switch (result)
                {
                    case ConstantCommon.OperatingResult.Ready:
                        this.lblOperResult.Image = Resources
                            .infomation_24px_526982_easyicon_net;
                        this.lblOperResult.Text = "Ready";
                        break;

                    case ConstantCommon.OperatingResult.Success:
                        this.lblOperResult.Image = Resources
                            .accept_24px_526679_easyicon_net;
                        this.lblOperResult.Text = "Success";
                        break;

                    case ConstantCommon.OperatingResult.Exception:
                        this.lblOperResult.Image = Resources
                            .exclamation_24px_526913_easyicon_net;
                        this.lblOperResult.Text = "Exception";
                        break;

                    case ConstantCommon.OperatingResult.Failed:
                        this.lblOperResult.Image = Resources
                            .bullet_error_24px_526818_easyicon_net;
                        this.lblOperResult.Text = "Failed";
                        break;

                    // Any unlisted result value is shown the same as Ready.
                    default:
                        this.lblOperResult.Image = Resources
                            .infomation_24px_526982_easyicon_net;
                        this.lblOperResult.Text = "Ready";
                        break;
                }
            }));
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="log">日志</param>
        private void WriteLog(string log)
        {
            // Every log line of this viewer goes through this one call, with the same log
            // directory and settings.
            LogTools.WriteRalLog(log, AppConfig.LogDirectory,
                ConstantLog.AESIV, true);
        }

        #endregion << 方法 >>

        #region << 事件 >>

        /// <summary>
        /// 装置查看器加载
        /// </summary>
        private void DeviceViewer_Load(object sender, EventArgs e)
        {
            // Returning in design mode keeps the designer from starting timers, threads and port
            // scans.
            if (this.DesignMode)
            {
                return;
            }

            this.Init();
        }

        /// <summary>
        /// UI更新定时器的Elapsed事件
        /// </summary>
        private void TmrUIUpdate_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.UIUpdate();
            }));
        }

        /// <summary>
        /// 装置检查定时器的Elapsed事件
        /// </summary>
        private void TmrDeviceChecking_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Periodic searching happens only while disconnected with an empty list; after a
            // search finds a device, ticks do nothing until the list is cleared.
            if ((this.etwDevice != null && this.etwDevice.IsConnected)
             || this.cboDevice.Items.Count > 0)
            {
                return;
            }
            this.DeviceChecking();
        }

        /// <summary>
        /// 装置代码回复
        /// </summary>
        private void EtwDevice_CodeReplied(object sender, CodeRepliedEventArgs e)
        {
            if (e.ErrorCode == ConstantCommon.ErrorCode.NONE)
            {
                this.WriteLog(string.Format("Received a reply from <{0}>!",
                    e.CodeName));
            }
            else
            {
                this.WriteLog(string.Format("Received an error reply from <{0}>! Reply code: <{1}>!",
                    e.CodeName, e.ErrorCode));
            }
        }

        /// <summary>
        /// 装置连接异常中断
        /// </summary>
        private void EtwDevice_ConnectionInterrupt(object sender, EventArgs e)
        {
            this.ConnectionException();
        }

        /// <summary>
        /// 装置已断开连接
        /// </summary>
        private void EtwDevice_Disconnected(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Clearing the list on disconnect makes the timer search again on its next tick.
                this.ClearUI();
            }));

            this.WriteLog(string.Format("<{0}> is closed! <{1}> unreplied messages!",
                this.etwDevice.PortName, this.etwDevice.UnrepliedMessageCount));
        }

        /// <summary>
        /// 装置已连接
        /// </summary>
        private void EtwDevice_Connected(object sender, EventArgs e)
        {
            this.WriteLog(string.Format("<{0}> is open!", this.etwDevice.PortName));
        }

        /// <summary>
        /// 装置下拉菜单文本更改
        /// </summary>
        private void cboDevice_TextChanged(object sender, EventArgs e)
        {
            this.UIUpdate();
        }

        /// <summary>
        /// 装置连接按钮单击
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The branch reads Flag as it is when the handler runs; the UIUpdate at the end sets
            // it again from the real connection state.
            if (this.btnConnect.Flag)
            {
                // The Record page holds the progress box, so switching to it first keeps load
                // progress visible.
                tabViewer.SelectedIndex = (int)ConstantPage.RecordPage;
                this.DeviceConnect(this.portNameList[this.cboDevice.SelectedIndex],
                    ConstantCommon.DEF_BAUD_RATE);
                this.lblDevice.Image = Resources
                    .accept_32px_526679_easyicon_net;
                this.DeviceDataLoading();
            }
            else
            {
                this.DeviceDisconnect();
                this.lblDevice.Image = Resources
                    .stop_32px_527099_easyicon_net;
                // Clearing the list after a manual disconnect lets the search timer fill it again.
                this.cboDevice.Items.Clear();
            }
            this.UIUpdate();
        }

        /// <summary>
        /// 装置搜索按钮单击
        /// </summary>
        private void btnDeviceSearch_Click(object sender, EventArgs e)
        {
            // A manual search started during a timed one waits on the same lock.
            this.DeviceChecking();
        }

        /// <summary>
        /// 设置界面发起页面跳转
        /// </summary>
        private void vwrSetting_PageTurning(object sender, PageTurningEventArgs e)
        {
            // The event index is used directly as a tab index; tabs are in Record, Preset, Setting
            // order.
            this.tabViewer.SelectedIndex = e.TargetPageIndex;
        }

        /// <summary>
        /// 查看器进度更新
        /// </summary>
        private void viewer_ProgressUpdate(object sender, RalProgressArgs e)
        {
            string descri = string.Empty;
            if (sender is PresetViewer)
            {
                descri = "Loading presets...";
            }
            if (sender is RecordViewer)
            {
                // For a RecordViewer in any mode other than these two, the description stays empty
                // and only the counts are shown, e.g. " (2/5)".
                if (this.etwDevice.ETWMode == ConstantETWMode.ETWMode.SIMP_MODE)
                {
                    descri = "Loading simple mode records...";
                }
                if (this.etwDevice.ETWMode == ConstantETWMode.ETWMode.PROD_MODE)
                {
                    descri = "Loading production mode records...";
                }
            }
            this.SetProgress(e.Progress, e.Total, descri);
        }

        /// <summary>
        /// 帮助按钮单击
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file path is built from the application folder, the configured document
            // folder and the resource file name, e.g. StartupPath\DocDirectory\strHelpFileName.
            Process.Start(Path.Combine(Application.StartupPath,
                AppConfig.DocDirectory, Resources.strHelpFileName));
        }

        #endregion << 事件 >>
    }
}
