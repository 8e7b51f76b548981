/*
 * Talks to a device over a serial port by pairing request sessions with reply frames. SendCode
 * queues a session under pairingLock, writes it with a CRC16 appended and polls until it is
 * answered or its retries run out. ETWMessageProcess frames incoming bytes, checks their CRC and
 * starts a thread running OnNewMessageReceived, which hands the oldest reply to the oldest waiting
 * session. The preset, record and settings methods each build one session, call SendCode and copy
 * the reply into a result or into the settings properties. Connect also starts a watcher thread
 * and a heartbeat timer that notice a closed port and query the device while idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using ETWDMS.Common;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWCodeBase;
using ETWDMS.Entities.ETWParameter;
using static ETWDMS.View.Components.SettingViewer;
using ValreRa.Libs.Libs.Common;
using ValreRa.Libs.Libs.Communication;
using ValreRa.Libs.Libs.ConvertTool;
using ValreRa.Libs.Libs.CRC;
using ValreRa.Libs.IO;
using ValreRa.Libs.Libs.Log;
using static ETWDMS.Constant.ConstantSimpMode;
using static ETWDMS.Constant.ConstantUnit;
using static ETWDMS.Constant.ConstantETWMode;
using static ETWDMS.Constant.ConstantLanguage;
using static ETWDMS.Constant.ConstantAlertMethod;

namespace ETWDMS.Core
{
    public partial class ETWDevice : Component
    {
        #region 设备信息

        /// 特使设备。
        private SerialPortDevice serialPortDevice;

        #region SettingsInfo

        /// <summary>
        /// Must be set before Connect. FindDevices overwrites it with each port it probes, so after
        /// a scan it holds the last port tried.
        /// </summary>
        [Category("通信"), Description("通信端口名。"), Browsable(true)]
        public string PortName { get; set; }

        /// <summary>
        /// Connect uses this to open the port. FindDevices resets it to
        /// ConstantCommon.DEF_BAUD_RATE before probing each port.
        /// </summary>
        [Category("通信"), Description("通信波特率。"), Browsable(true)]
        public int BaudRate { get; set; } = ConstantCommon.DEF_BAUD_RATE;
        /// <summary>
        /// Milliseconds that SendCode sleeps between two checks of a session's reply state.
        /// </summary>
        [Category("通信"), Description("等待应答间隔，以毫秒为单位。"), Browsable(true)]
        public int RetryInterval { get; set; } = ConstantCommon.DEF_RETRY_INTERVAL;
        /// <summary>
        /// Number of reply checks SendCode makes before giving up, so a session waits at most about
        /// RetryTimes × RetryInterval ms; for example, 10 checks at 100 ms give up after roughly
        /// one second. With 0, no check is made and only a reply that already arrived counts.
        /// </summary>
        [Category("通信"), Description("等待应答次数。"), Browsable(true)]
        public int RetryTimes { get; set; } = ConstantCommon.DEF_RETRY_TIMES;

        #endregion

        #endregion

        #region 设备状态信息

        /// <summary>
        /// False before the first Connect and again after ResetETWDevice sets the device to null;
        /// otherwise it is the port's own open state.
        /// </summary>
        [Browsable(false)]
        public bool IsConnected => serialPortDevice == null ? false : serialPortDevice.IsOpen;
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when more sessions are queued than
        /// replies are buffered (at least one request is still unanswered), or whenever InWorking
        /// is set.
        /// </summary>
        [Browsable(false)]
        public bool InCommunication => queSession.Count > 0 && serialPortDevice != null && queSession.Count > serialPortDevice.RecievedMessage.Count || InWorking;
        [Browsable(false)]
        public bool InWorking { get; set; }
        /// <summary>
        /// Counts queued sessions, including ones whose reply frame is buffered but not yet paired.
        /// A session leaves the queue when it is paired or when SendCode stops waiting for it.
        /// </summary>
        [Browsable(false)]
        public int UnrepliedMessageCount => queSession.Count;
        /// 通信请求队列
        private readonly Queue<ETWSession> queSession = new Queue<ETWSession>();
        /// 配对锁：发送线程、心跳线程和配对线程共用会话队列
        private readonly object pairingLock = new object();

        [Browsable(false)]
        public ETWDeviceInfo ETW_DeviceInfo { get; set; }
        /// <summary>
        /// The properties from here down cache device settings. The Get methods fill them from
        /// replies and set sentinel values on failure, and the Write methods send their current
        /// values, so a caller sets a property and then passes the matching flag to WriteSettings.
        /// </summary>
        [Browsable(false)]
        public SimpMode SimpMode { get; set; }
        [Browsable(false)]
        public int TargetOffset { get; set; }
        [Browsable(false)]
        public TorqueUnit SimpModeUnit { get; set; }
        [Browsable(false)]
        public TorqueUnit ProdModeUnit { get; set; }
        [Browsable(false)]
        public ETWMode ETWMode { get; set; }
        [Browsable(false)]
        public Language Language { get; set; }
        [Browsable(false)]
        public bool ReverseDisplay { get; set; }
        [Browsable(false)]
        public int Brightness { get; set; }
        [Browsable(false)]
        public bool FullDisplay { get; set; }
        [Browsable(false)]
        public bool AutoDatetime { get; set; }
        [Browsable(false)]
        public int AutoOffTime { get; set; }
        [Browsable(false)]
        public bool PasswordEnabled { get; set; }
        [Browsable(false)]
        public int RecordMethod { get; set; }
        [Browsable(false)]
        public AlertMethod AlertMethodBeep { get; set; }
        [Browsable(false)]
        public AlertMethod AlertMethodVibrate { get; set; }
        [Browsable(false)]
        public bool AngleEnabled { get; set; }

        #endregion

        #region 自定义事件

        /// 代码应答事件处理器
        public delegate void CodeRepliedHandler(object sender, CodeRepliedEventArgs e);
        /// <summary>
        /// Raised on the per-frame pairing thread while pairingLock is held, so listeners run
        /// before the next reply can be paired.
        /// </summary>
        public event CodeRepliedHandler CodeReplied;
        /// 通信报文处理事件
        public event SerialPortDevice.MessageProcessedHandler MessageProcessed;
        /// 连接成功事件。
        public event EventHandler Connected;
        /// 连接断开事件。
        public event EventHandler Disconnected;
        /// 非法连接终止事件
        public event EventHandler ConnectionInterrupt;
        /// 发送代码成功事件
        public event EventHandler CodeSent;

        /// <summary>
        /// Raised by GetSettings only when every setting was read.
        /// </summary>
        public event EventHandler SettingLoaded;
        /// <summary>
        /// Raised by WriteSettings only when every flagged write and the final save succeeded.
        /// </summary>
        public event EventHandler SettingSaved;

        #endregion

        #region 构造方法

        /// <summary>
        /// Only creates the designer container; no port is opened until Connect.
        /// </summary>
        public ETWDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets the container dispose this component along with the
        /// others it holds.
        /// </summary>
        public ETWDevice(IContainer container)
        {
            ///Windows.Forms类撰写支持
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region 设备通信

        /// <summary>
        /// 建立连接。
        /// </summary>
        public void Connect() {
            // Starts from an empty session queue and drops any earlier device reference before a
            // new port object is made.
            ResetETWDevice();
            // Opened with 8 data bits, no parity and one stop bit at BaudRate.
            serialPortDevice = new SerialPortDevice(PortName, BaudRate, Parity.None, 8, StopBits.One, 100, 100);
            // Incoming bytes are framed by ETWMessageProcess. This handler is assigned before
            // Open, so it is already in place once the port opens.
            serialPortDevice.CallbackProcess = ETWMessageProcess;
            try
            {
                // If Open throws, the exception is rethrown before Connected is raised and before
                // the watcher and heartbeat start.
                serialPortDevice.Open();
                ///触发连接成功事件
                Connected?.Invoke(this, new EventArgs());
                // The watcher polls the port every 10 ms and calls InterruptConnection once it
                // finds the port closed.
                thdConnectionChecking = new Thread(new ThreadStart(ConnectionChecking));
                thdConnectionChecking.Start();
                // The first heartbeat query is sent after ConstantCommon.HB_INTERVAL ms without
                // other traffic, since each SendCode restarts this timer.
                HeartBeatReset();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 中断连接。
        /// </summary>
        public void Disconnect() {
            try
            {
                // Aborting the watcher before the port closes keeps it from reporting this
                // intended close as an interrupted connection.
                thdConnectionChecking?.Abort();
                // Skips Close when the port never opened or was already closed, as after a failed
                // Connect or a lost line.
                if (serialPortDevice != null && serialPortDevice.IsOpen) {
                    serialPortDevice.Close();
                }
                // Stopping the heartbeat keeps its timer from sending queries after the port is
                // gone.
                HeartBeatStop();
                ///触发断开连接事件
                Disconnected?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally {
                // Runs even when closing throws, so the next Connect always starts from an empty
                // queue.
                ResetETWDevice();
            }
        }

        /// <summary>
        /// 发送代码。
        /// </summary>
        /// <param name="session">通讯会话。</param>
        /// <param name="resetHB">是否重设心跳计时器。</param>
        /// <returns>代码发送成功与否。</returns>
        public bool SendCode(ETWSession session, bool resetHB = true)
        {
            try
            {
                // The heartbeat query itself passes false, so only real traffic postpones the next
                // heartbeat.
                if (resetHB)
                {
                    HeartBeatReset();
                }
                ///向会话中的报文末尾添加CRC校验值
                byte[] byteArray = CRCTool.AddCRC16(session.AskCode);
                // The session is queued before writing, so a reply that arrives at once still
                // finds its session to pair with. Queueing and writing go together under the
                // lock, so sessions queued by other threads keep the order of their requests.
                lock (pairingLock)
                {
                    queSession.Enqueue(session);
                    // When the port is not open, the session is still queued but nothing is
                    // written. The loop below then throws on its first check, and the session is
                    // removed in finally.
                    if (serialPortDevice != null && serialPortDevice.IsOpen)
                    {
                        serialPortDevice.WriteData(byteArray);
                        CodeSent?.Invoke(this, new EventArgs());
                        // Logs the queue sizes: sessions waiting versus reply frames buffered but
                        // not yet paired.
                        WriteLog(string.Format("<{0}> Code Sent. [Sent -> {1}:{2} <- Reply]", session.Name, queSession.Count, serialPortDevice.RecievedMessage.Count));
                    }
                }
                ///多次检查指令状态
                for (int i = 0; i < RetryTimes; i++)
                {
                    ///指令已回复或出错
                    if (!IsConnected) {
                        // Jumps to the catch block, which raises Disconnected and returns false.
                        throw new Exception("Device disconnected!");
                    }
                    else if (session.ReplyState != ConstantCommon.ReplyState.NOT_YET) {
                        // ERROR also ends the wait, but only REPLIED makes the method return true.
                        break;
                    }
                    else
                    {
                        // This blocks the calling thread. A caller such as GetSettings, which
                        // makes nine requests in a row, can wait up to nine of these timeouts.
                        Thread.Sleep(RetryInterval);
                    }
                }
                ///返回代码是否成功回复
                return session.ReplyState == ConstantCommon.ReplyState.REPLIED;
            }
            catch (Exception ex)
            {
                // Every failure ends in false. Disconnected is raised when the port is no longer
                // open; otherwise CodeSent is raised.
                if (!IsConnected) { 
                    Disconnected?.Invoke(this, new EventArgs());
                }
                else
                {
                    CodeSent?.Invoke(this, new EventArgs());
                }
                return false;
            }
            finally
            {
                // A session left without a reply (timed out, or the port was closed) leaves the
                // queue, so the next reply is paired with its own session, not with this one.
                lock (pairingLock)
                {
                    // Queue has no removal by item, so it is copied, cleared and refilled without
                    // this session, keeping the rest in order; for example, [A, B, C] with B timed
                    // out becomes [A, C]. A session that was already paired has been dequeued by
                    // OnNewMessageReceived, so nothing changes for it.
                    if (queSession.Contains(session))
                    {
                        ETWSession[] pending = queSession.ToArray();
                        queSession.Clear();
                        foreach (ETWSession other in pending)
                        {
                            if (other != session) queSession.Enqueue(other);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重置设备占用参数。
        /// </summary>
        public void ResetETWDevice() {
            // Cleared under the lock because a pairing thread may be dequeuing at the same moment.
            lock (pairingLock) queSession.Clear();
            InWorking = false;
            // With the reference gone, IsConnected reads false and the watcher thread idles
            // instead of interrupting.
            serialPortDevice = null;
        }

        /// <summary>
        /// 查找所有可用通讯端口中存在特使设备的端口。
        /// </summary>
        /// <returns>含有特使设备的端口号组成的列表。</returns>
        public Dictionary<string, ETWDeviceInfo> FindDevices(out List<string> portNameList)
        {
            Dictionary<string, ETWDeviceInfo> devicesDict = new Dictionary<string, ETWDeviceInfo>();
            List<string> portNames = new List<string>();

            //遍历可用通信端口
            foreach (string portName in SerialPort.GetPortNames())
            {
                #region 根据端口信息尝试建立连接
                // A port counts only when three queries in turn return a model number, a non-empty
                // device name and a non-zero serial number. The first missing value skips the port
                // without sending the remaining queries.
                ETWDeviceInfo deviceInfo = new ETWDeviceInfo();
                // Connect reads these properties, so they are set for each port and keep the last
                // probed values afterwards.
                PortName = portName;
                ///使用默认波特率
                BaudRate = ConstantCommon.DEF_BAUD_RATE;
                // Connect and Disconnect run for every port, so Connected and Disconnected
                // subscribers see each probe.
                try
                {
                    ///尝试建立连接
                    Connect();

                    /// 尝试获取型号
                    ETWSession_MODEL_NUM sessionModelNum = new ETWSession_MODEL_NUM();
                    if (SendCode(sessionModelNum))
                    {
                        deviceInfo.ModelNumber = sessionModelNum.ModelNumber;
                    }
                    ///不含有特使设备，尝试下一个端口
                    if (deviceInfo.ModelNumber == null)
                    {
                        // continue still runs the finally block, so this port is closed before the
                        // next one is tried.
                        continue;
                    }

                    ETWSession_DEVICE_NAME sessionDeviceName = new ETWSession_DEVICE_NAME();
                    if (SendCode(sessionDeviceName))
                    {
                        deviceInfo.DeviceName = TextTools.ReturnCleanASCII(sessionDeviceName.DeviceName);
                    }
                    ///不含有特使设备，尝试下一个端口
                    if (string.IsNullOrEmpty(deviceInfo.DeviceName))
                    {
                        continue;
                    }

                    ETWSession_SERIAL_NUM sessionSN = new ETWSession_SERIAL_NUM();
                    if (SendCode(sessionSN))
                    {
                        deviceInfo.SerialNumber = sessionSN.SerialNumber;
                    }
                    ///不含有特使设备，尝试下一个端口
                    if (deviceInfo.SerialNumber == 0)
                    {
                        continue;
                    }
                    ///存在设备信息则为可行端口
                    devicesDict.Add(portName, deviceInfo);
                    portNames.Add(portName);
                    continue;
                }
                catch (Exception ex)
                {
                    // A port that cannot be opened, or any other exception during the probe, is
                    // only written to the console, and the scan moves on.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    ///断开连接
                    Disconnect();
                }
                #endregion
            }

            // The list holds the accepted ports in scan order; the dictionary maps the same ports
            // to their device info.
            portNameList = portNames;
            return devicesDict;
        }

        #endregion

        #region 功能代码

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public bool SaveSetting() {
            ETWSession_SAVE_SETTING sessionSaveSetting = new ETWSession_SAVE_SETTING();
            // Only a successful reply counts. WriteSettings and SetToFactoryDefault send this
            // after their changes.
            return SendCode(sessionSaveSetting);
        }

        /// <summary>
        /// 写入日期时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public bool WriteDatetime(DateTime datetime) {
            ETWSession_DATETIME sessionDatetime = new ETWSession_DATETIME(datetime);
            return SendCode(sessionDatetime);
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <returns></returns>
        public bool FactoryDefault() {
            ETWSession_FACTORY_DEFAULT sessionFactoryDefault = new ETWSession_FACTORY_DEFAULT();
            return SendCode(sessionFactoryDefault);
        }

        #region Preset Handling

        /// <summary>
        /// 读取预设组数
        /// </summary>
        /// <returns></returns>
        public int GetPresetCount() {
            ETWSession_PRESET_COUNT sessionPresetCount = new ETWSession_PRESET_COUNT();
            if (SendCode(sessionPresetCount))
            {
                return sessionPresetCount.PresetCount;
            }
            else
            {
                // -1 separates a failed read from a device that has no presets.
                return -1;
            }
        }

        /// <summary>
        /// 读取预设项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ETWPreset GetPreset(int index)
        {
            ETWSession_PRESET sessionPreset = new ETWSession_PRESET(index);
            if (SendCode(sessionPreset))
            {
                ETWPreset preset = sessionPreset.Preset;
                // The index passed in is stored on the returned preset. Null is returned when the
                // request is not answered.
                preset.Index = index;
                return preset;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 写入预设项
        /// </summary>
        /// <param name="preset"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool WritePreset(ETWPreset preset, int index)
        {
            ETWSession_PRESET sessionPreset = new ETWSession_PRESET(preset, index);
            return SendCode(sessionPreset);
        }

        /// <summary>
        /// 写入预设组数
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public int WritePresetCount(int count)
        {
            ETWSession_PRESET_COUNT sessionPresetCount = new ETWSession_PRESET_COUNT(count);
            if (SendCode(sessionPresetCount))
            {
                // Returns the count held by the session after the device replied, or -1 when the
                // write was not answered.
                return sessionPresetCount.PresetCount;
            }
            else
            {
                return -1;
            }
        }

        #endregion

        #region Record Handling

        /// <summary>
        /// 读取簡單模式記录数
        /// </summary>
        /// <returns></returns>
        public int GetSimpRecordCount()
        {
            ETWSession_RECORD_COUNT sessionRecordCount = new ETWSession_RECORD_COUNT(ETWMode.SIMP_MODE);
            if (SendCode(sessionRecordCount))
            {
                return sessionRecordCount.Count;
            }
            else
            {
                // -1 marks a failed request, as in GetProdRecordCount.
                return -1;
            }
        }

        /// <summary>
        /// 读取生产模式记录数
        /// </summary>
        /// <returns></returns>
        public int GetProdRecordCount()
        {
            ETWSession_RECORD_COUNT sessionRecordCount = new ETWSession_RECORD_COUNT(ETWMode.PROD_MODE);
            if (SendCode(sessionRecordCount))
            {
                return sessionRecordCount.Count;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 读取记录
        /// </summary>
        /// <returns></returns>
        public ETWRecord GetRecord(int index)
        {
            ETWSession_RECORD sessionRecord = new ETWSession_RECORD(index);
            if (SendCode(sessionRecord))
            {
                return sessionRecord.Record;
            }
            else
            {
                // Null when the record request is not answered.
                return null;
            }
        }

        #endregion

        #region 设定管理

        /// <summary>
        /// 读取设备所有设置
        /// </summary>
        /// <returns></returns>
        public bool GetSettings() {
            // Reads the settings one request at a time in this order and stops at the first
            // failure. The failing getter stores its sentinel, earlier ones keep their fresh
            // values and later ones keep whatever they held before.
            if (!GetSimpleMode())
            {
                return false;
            }
            if (!GetUnit())
            {
                return false;
            }
            if (!GetETWMode()) {
                return false;
            }
            if (!GetLanguage())
            {
                return false;
            }
            if (!GetDigitalSettings()) {
                return false;
            }
            if (!GetBrightness())
            {
                return false;
            }
            if (!GetAutoOffTime()) {
                return false;
            }
            if (!GetRecordMethod()) {
                return false;
            }
            if (!GetAlertMethod()) {
                return false;
            }

            ///触发设置读取事件
            SettingLoaded?.Invoke(this, new EventArgs());
            return true;
        }

        /// <summary>
        /// 将设置保存
        /// </summary>
        /// <param name="changedFlag"></param>
        /// <returns></returns>
        public bool WriteSettings(SettingChangedFlag changedFlag, bool needReboot = false) {
            // &= does not short-circuit, so every flagged write is sent even after an earlier one
            // fails. The result is true only if all of them succeed.
            bool saveSettingResult = true;
            if (changedFlag.HasFlag(SettingChangedFlag.SimpMode)) {
                saveSettingResult &= WriteSimpleMode();
            }
            // Both unit flags lead to one write, because a single session carries the simple-mode
            // and production-mode units together.
            if (changedFlag.HasFlag(SettingChangedFlag.SimpModeUnit) || changedFlag.HasFlag(SettingChangedFlag.ProdModeUnit))
            {
                saveSettingResult &= WriteUnit();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.ModeOption))
            {
                saveSettingResult &= WriteETWMode();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.Language))
            {
                saveSettingResult &= WriteLanguage();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.DigitalSettings))
            {
                saveSettingResult &= WriteDigitalSettings();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.Brightness))
            {
                saveSettingResult &= WriteBrightness();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.AutoOffTime))
            {
                saveSettingResult &= WriteAutoOffTime();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.RecordMethod))
            {
                saveSettingResult &= WriteRecordMethod();
            }
            if (changedFlag.HasFlag(SettingChangedFlag.AlertMethod))
            {
                saveSettingResult &= WriteAlertMethod();
            }

            // The save request is sent whatever flags are set, including none, and also after
            // failed writes.
            saveSettingResult &= SaveSetting();
            if (saveSettingResult)
            {
                SettingSaved?.Invoke(this, new EventArgs());
            }
            return saveSettingResult;
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <returns></returns>
        public bool SetToFactoryDefault() {
            bool result = true;
            // The non-short-circuit & sends SaveSetting even when the factory reset fails. After a
            // successful reset the defaults are read back, which raises SettingLoaded.
            return result & FactoryDefault() & SaveSetting() && GetSettings();
        }

        /// <summary>
        /// 获取当前设备SN，用于心跳监测
        /// </summary>
        /// <returns></returns>
        private bool GetSN4HB()
        {
            ///获取序列号用于判定连接断开
            ETWSession_SERIAL_NUM sessionSN = new ETWSession_SERIAL_NUM();
            // false keeps this query from restarting the heartbeat timer; TmrHeartBeat_Elapsed
            // restarts it itself.
            if (!SendCode(sessionSN, false))
            {
                return false;
            }
            // A reply carrying -1 as the serial number also counts as a failed heartbeat.
            if (sessionSN.SerialNumber == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取簡單模式状态
        /// </summary>
        /// <returns></returns>
        private bool GetSimpleMode()
        {
            ///获取当前设备的簡單模式参数
            ETWSession_SIMPLE_MODE sessionSimpleMode = new ETWSession_SIMPLE_MODE();
            if (SendCode(sessionSimpleMode))
            {
                SimpMode = sessionSimpleMode.Mode;
                TargetOffset = sessionSimpleMode.Offset;
                return true;
            }
            else
            {
                // On failure each getter stores a sentinel value (UNKNOWN, -1 or false), so
                // the properties no longer hold stale device values.
                SimpMode = SimpMode.UNKNOWN;
                TargetOffset = 0;
                return false;
            }
        }

        /// <summary>
        /// 写入簡單模式设定
        /// </summary>
        /// <returns></returns>
        private bool WriteSimpleMode()
        {
            ///已连接特使设备时写入設定
            ETWSession_SIMPLE_MODE sessionSimpleMode = new ETWSession_SIMPLE_MODE(SimpMode, TargetOffset);
            return SendCode(sessionSimpleMode);
        }

        /// <summary>
        /// 获取单位设定
        /// </summary>
        /// <returns></returns>
        private bool GetUnit()
        {
            ///获取当前扭力单位参数
            ETWSession_UNIT sessionUnit = new ETWSession_UNIT();
            if (SendCode(sessionUnit))
            {
                SimpModeUnit = sessionUnit.SimpleUnit;
                ProdModeUnit = sessionUnit.ProductionUnit;
                return true;
            }
            else
            {
                ProdModeUnit = TorqueUnit.UNKNOWN;
                SimpModeUnit = TorqueUnit.UNKNOWN;
                return false;
            }
        }

        /// <summary>
        /// 写入扭力单位设定
        /// </summary>
        /// <returns></returns>
        private bool WriteUnit()
        {
            ///已连接特使设备时写入設定
            ETWSession_UNIT sessionUnits = new ETWSession_UNIT(SimpModeUnit, ProdModeUnit);
            return SendCode(sessionUnits);
        }

        /// <summary>
        /// 获取ETW模式設置
        /// </summary>
        public bool GetETWMode()
        {
            ///获取当前模式
            ETWSession_ETWMODE sessionETWMode = new ETWSession_ETWMODE();
            if (SendCode(sessionETWMode))
            {
                ETWMode = sessionETWMode.Mode;
                return true;
            }
            else
            {
                ETWMode = ETWMode.UNKNOWN;
                return false;
            }
        }

        /// <summary>
        /// 写入工作模式设定
        /// </summary>
        /// <returns></returns>
        public bool WriteETWMode()
        {
            ///已连接特使设备时写入設定
            ETWSession_ETWMODE sessionETWMode = new ETWSession_ETWMODE(ETWMode);
            return SendCode(sessionETWMode);
        }

        /// <summary>
        /// 获取语言设定
        /// </summary>
        /// <returns></returns>
        private bool GetLanguage()
        {
            ///获取语言信息
            ETWSession_LANGUAGE sessionLanguage = new ETWSession_LANGUAGE();
            if (SendCode(sessionLanguage))
            {
                Language = sessionLanguage.Language;
                return true;
            }
            else
            {
                Language = Language.UNKNOWN;
                return false;
            }
        }

        /// <summary>
        /// 写入语言设定
        /// </summary>
        /// <returns></returns>
        private bool WriteLanguage()
        {
            ///已连接特使设备时写入設定
            ETWSession_LANGUAGE sessionLanguage = new ETWSession_LANGUAGE(Language);
            return SendCode(sessionLanguage);
        }

        /// <summary>
        /// 获取数字設置
        /// </summary>
        /// <returns></returns>
        private bool GetDigitalSettings()
        {
            ETWSession_DIGITAL_VALUE sessionDigitalValue = new ETWSession_DIGITAL_VALUE();
            if (SendCode(sessionDigitalValue))
            {
                ReverseDisplay = sessionDigitalValue.ReverseDisplay;
                FullDisplay = sessionDigitalValue.FullDisplay;
                PasswordEnabled = sessionDigitalValue.PasswordEnabled;
                AngleEnabled = sessionDigitalValue.AngleEnabled;
                return true;
            }
            else
            {
                AngleEnabled = FullDisplay = ReverseDisplay = false;
                return false;
            }
        }

        /// <summary>
        /// 写入数字設置
        /// </summary>
        /// <returns></returns>
        private bool WriteDigitalSettings()
        {
            ///已连接特使设备时写入設定
            ETWSession_DIGITAL_VALUE sessionDigitalValue = new ETWSession_DIGITAL_VALUE(ReverseDisplay, PasswordEnabled, FullDisplay, false, AngleEnabled);
            return SendCode(sessionDigitalValue);
        }

        /// <summary>
        /// 获取LCD亮度设定
        /// </summary>
        /// <returns></returns>
        private bool GetBrightness()
        {
            ///获取LCD亮度设定
            ETWSession_BRIGHTNESS sessionBrightness = new ETWSession_BRIGHTNESS();
            if (SendCode(sessionBrightness))
            {
                Brightness = sessionBrightness.Brightness;
                return true;
            }
            else
            {
                Brightness = -1;
                return false;
            }
        }

        /// <summary>
        /// 写入LCD亮度设定
        /// </summary>
        /// <returns></returns>
        private bool WriteBrightness()
        {
            ///已连接特使设备时写入設定
            ETWSession_BRIGHTNESS sessionBrightness = new ETWSession_BRIGHTNESS(Brightness);
            return SendCode(sessionBrightness);
        }

        /// <summary>
        /// 获取自动关机时间设定
        /// </summary>
        /// <returns></returns>
        private bool GetAutoOffTime() {
            ///获取自动关机时间设定
            ETWSession_AUTO_OFF_TIME sessionAutoOffTime = new ETWSession_AUTO_OFF_TIME();
            if (SendCode(sessionAutoOffTime))
            {
                AutoOffTime = sessionAutoOffTime.AutoOffTime;
                return true;
            }
            else
            {
                AutoOffTime = -1;
                return false;
            }
        }

        /// <summary>
        /// 写入自动关机时间设定
        /// </summary>
        /// <returns></returns>
        private bool WriteAutoOffTime()
        {
            ///已连接特使设备时写入設定
            ETWSession_AUTO_OFF_TIME sessionAutoOffTime = new ETWSession_AUTO_OFF_TIME(AutoOffTime);
            return SendCode(sessionAutoOffTime);
        }

        /// <summary>
        /// 获取记录方法设定
        /// </summary>
        /// <returns></returns>
        private bool GetRecordMethod()
        {
            ///读取记录方法设定
            ETWSession_RECORD_METHOD sessionRecordMethod = new ETWSession_RECORD_METHOD();
            if (SendCode(sessionRecordMethod))
            {
                RecordMethod = sessionRecordMethod.RecordMethod;
                return true;
            }
            else
            {
                RecordMethod = -1;
                return false;
            }
        }

        /// <summary>
        /// 写入记录方法设定
        /// </summary>
        /// <returns></returns>
        private bool WriteRecordMethod()
        {
            ///已连接特使设备时写入設定
            ETWSession_RECORD_METHOD sessionRecordMethod = new ETWSession_RECORD_METHOD(RecordMethod);
            return SendCode(sessionRecordMethod);
        }

        /// <summary>
        /// 获取告警方式设定
        /// </summary>
        /// <returns></returns>
        private bool GetAlertMethod()
        {
            ///读取出告警方式设定
            ETWSession_ALERT_METHOD sessionAlertMethod = new ETWSession_ALERT_METHOD();
            if (SendCode(sessionAlertMethod))
            {
                AlertMethodBeep = sessionAlertMethod.BeepMethod;
                AlertMethodVibrate = sessionAlertMethod.VibrateMethod;
                return true;
            }
            else
            {
                AlertMethodVibrate = AlertMethod.UNKNOWN;
                AlertMethodBeep = AlertMethod.UNKNOWN;
                return false;
            }
        }

        /// <summary>
        /// 写入告警方式设定
        /// </summary>
        /// <returns></returns>
        private bool WriteAlertMethod()
        {
            ///已连接特使设备时写入設定
            ETWSession_ALERT_METHOD sessionAlertMethod = new ETWSession_ALERT_METHOD(AlertMethodBeep, AlertMethodVibrate);
            return SendCode(sessionAlertMethod);
        }

        #endregion

        #region 连接监测

        /// 连接监测线程
        private Thread thdConnectionChecking = null;

        /// 心跳计时器
        private System.Timers.Timer tmrHeartBeat;

        /// <summary>
        /// Runs until it is aborted, either by Disconnect or by InterruptConnection from within
        /// this loop. While the device reference is null (after ResetETWDevice) it only sleeps.
        /// Once the port is found closed, it interrupts the connection.
        /// </summary>
        private void ConnectionChecking() {
            while (true) {
                Thread.Sleep(10);
                if (serialPortDevice == null)
                {
                    continue;
                }
                else
                {
                    if (!serialPortDevice.IsOpen)
                    {
                        // InterruptConnection aborts this same thread, so the loop ends here.
                        InterruptConnection();
                    }
                }
            }
        }

        /// <summary>
        /// 强制中断连接的方法，
        /// </summary>
        private void InterruptConnection() {
            ///异常断开触发非法断开连接事件
            lock (pairingLock) queSession.Clear();
            // By now the session queue is empty. A SendCode that is still waiting sees the closed
            // port on its next check and returns false.
            ConnectionInterrupt?.Invoke(this, new EventArgs());
            // The heartbeat is stopped first: called from the watcher thread itself, this Abort
            // ends the calling thread, so nothing after it is reached.
            HeartBeatStop();
            thdConnectionChecking.Abort();
        }

        #region 心跳监测

        /// <summary>
        /// 重新设置心跳计时器
        /// </summary>
        private void HeartBeatReset() {
            // Each reset replaces the timer with a new one. The old one is detached and stopped
            // first, so two timers never both send heartbeats.
            HeartBeatStop();
            // The interval is in milliseconds. System.Timers.Timer raises Elapsed on a thread-pool
            // thread, so the heartbeat query runs off the caller's thread.
            tmrHeartBeat = new System.Timers.Timer(ConstantCommon.HB_INTERVAL);
            tmrHeartBeat.Elapsed += TmrHeartBeat_Elapsed;
            tmrHeartBeat.Start();
        }

        /// <summary>
        /// 停止心跳计时器
        /// </summary>
        private void HeartBeatStop() {
            if (tmrHeartBeat != null)
            {
                // Calling this again on a stopped timer has no further effect; with no timer yet,
                // it does nothing.
                tmrHeartBeat.Elapsed -= TmrHeartBeat_Elapsed;
                tmrHeartBeat.Stop();
            }
        }

        /// <summary>
        /// 心跳监测异常时执行
        /// </summary>
        private void HeartBeatBreak() {
        }

        private void TmrHeartBeat_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps ticks from overlapping while GetSN4HB blocks for up to the
            // SendCode timeout.
            HeartBeatStop();
            if (!GetSN4HB())
            {
                HeartBeatBreak();
            }
            // Restarted only while the port is open: a query that was under way when the line was
            // lost must not start the heartbeat again after InterruptConnection stopped it.
            if (IsConnected)
            {
                HeartBeatReset();
            }
        }

        #endregion

        #endregion

        #region 接收处理

        /// <summary>
        /// 判断接收到的报文中含有错误代码
        /// </summary>
        /// <param name="message">快速扳手的反馈报文。</param>
        /// <returns>报文含有错误代码时返回<c>true</c>，否则返回<c>false</c>。</returns>
        private bool ContainsErrorCode(List<byte> message)
        {
            ///判断报文中错误代码的存在性
            bool result = false;
            try
            {
                // Copies the first ERR_CODE_LEN bytes. A shorter message throws inside the loop,
                // the exception is swallowed and the result stays false.
                byte[] errCodeArray = new byte[ConstantCommon.ERR_CODE_LEN];
                for (int i = 0; i < errCodeArray.Length; i++)
                {
                    errCodeArray[i] = message[i];
                }
                // The message is an error when the three high bits of that byte are all set. For
                // example, 0xE3 & 0xE0 gives 0xE0 (error), while 0xA3 & 0xE0 gives 0xA0 (no
                // error).
                result = (errCodeArray[ConstantCommon.ERR_BYTE_INDEX] & 0b11100000) == 0b11100000;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 快速扳手新消息到达处理方式。
        /// </summary>
        private void OnNewMessageReceived()
        {
            // Takes one reply and pairs it with the oldest pending session; if no session is
            // pending the reply is dropped. The lock keeps two pairing threads, and the senders,
            // from crossing replies and sessions.
            lock (pairingLock)
            {
                // Each pairing thread handles the head of the reply queue, not the frame that
                // started it, so replies are paired in arrival order whatever order the threads
                // run in.
                if (serialPortDevice != null && serialPortDevice.IsOpen && serialPortDevice.RecievedMessage.Count > 0)
                {
                    ///从正式回复报文队列提取报文
                    byte[] message = serialPortDevice.RecievedMessage.Dequeue();

                    if (queSession.Count > 0)
                    {
                        ///配对通信会话
                        ETWSession session = queSession.Dequeue();

                        WriteLog(string.Format("Message recieved. [Sent -> {0}:{1} <- Reply]", queSession.Count, serialPortDevice.RecievedMessage.Count));

                        ///将报文传递到响应的会话
                        session.SetReplyMessage(message);

                        ///触发回复事件
                        ///创建回复事件回调
                        CodeRepliedEventArgs codeRepliedEventArgs = new CodeRepliedEventArgs(session.Name, ConstantCommon.ErrorCode.NONE) {
                            ReplyState = session.ReplyState
                        };
                        ///设置错误代码
                        switch (session.ReplyState)
                        {
                            case ConstantCommon.ReplyState.REPLIED:
                                codeRepliedEventArgs.ErrorCode = ConstantCommon.ErrorCode.NONE;
                                break;
                            case ConstantCommon.ReplyState.ERROR:
                                // An error reply's code bytes are read low byte first into
                                // ErrorCode.
                                codeRepliedEventArgs.ErrorCode = (ConstantCommon.ErrorCode)ConvertTool.BytesToInt(session.ReplyCode, ConvertTool.DigitOrder.LowToHigh);
                                break;
                            default:
                                break;
                        }
                        ///触发代码回复事件
                        CodeReplied?.Invoke(this, codeRepliedEventArgs);

                    }
                }
            }
        }

        /// <summary>
        /// ETW设备接收到Byte时的处理，挂载到SerialPortDevice的属性CallBackProcess
        /// </summary>
        /// <param name="receivedBuffer"></param>
        private void ETWMessageProcess(List<byte> receivedBuffer)
        {
            // The callback's buffer is consumed in place. Whole frames are removed, and the bytes
            // of an incomplete frame stay for the next call.
            while (receivedBuffer.Count >= ConstantCommon.MIN_CODE_LEN)
            {
                try
                {
                    ///仅处理特使从机报文
                    if (receivedBuffer[0] == ConstantCommon.SLAVE_ADDR)
                    {
                        // An error frame has the fixed length MIN_CODE_LEN; a normal frame's
                        // length comes from its count byte.
                        bool containsErrCode = ContainsErrorCode(receivedBuffer);
                        ///计算报文长度
                        int dataCount = containsErrCode ? 0 : receivedBuffer[ConstantCommon.CODE_LEN_BYTE_INDEX];
                        // For example, a count byte of 4 gives REPLY_OFFSET + 4 + CRC16_LEN bytes;
                        // error frames ignore the count byte.
                        int length = containsErrCode ? ConstantCommon.MIN_CODE_LEN : ConstantCommon.REPLY_OFFSET + dataCount + ConstantCommon.CRC16_LEN;
                        ///判断报文是否接收完整
                        if (receivedBuffer.Count < length)
                        {
                            // break leaves the partial frame in the buffer until more bytes
                            // arrive.
                            break;
                        }

                        ///从缓存中提取出一个完整报文
                        byte[] message = new byte[length];
                        receivedBuffer.CopyTo(0, message, 0, message.Length);
                        // The frame is removed before its CRC is checked, so a corrupt frame is
                        // discarded and scanning resumes after it.
                        receivedBuffer.RemoveRange(0, length);
                        
                        //检查CRC16校验
                        if (!CRCTool.CheckCRC16(message))
                        {
                            // A frame that fails its check is dropped, not queued: no reply is
                            // paired with it, and its session times out.
                            MessageProcessed?.Invoke(this, new RalEventArgs(Result.FAILED, "CRC16 checking failed of recieved message!"));
                            continue;
                        }
                        else
                        {
                            //将完整报文加入快速扳手接收缓冲区
                            serialPortDevice.RecievedMessage.Enqueue(message);
                            if (containsErrCode)
                            {
                                ///报文含有错误代码
                                MessageProcessed?.Invoke(this, new RalEventArgs(Result.FAILED, "Error code recieved!"));
                            }
                            else
                            {
                                ///报文接收完整时处理接收到的报文
                                MessageProcessed?.Invoke(this, new RalEventArgs(Result.SUCCESS, "Full Message received!"));
                            }
                            // Pairing runs on its own thread so the serial callback is not
                            // held up by CodeReplied listeners; an error reply is paired with
                            // its own session too.
                            Thread messageThread = new Thread(new ThreadStart(() => { OnNewMessageReceived(); return; }));
                            // One thread is started per accepted frame, and each pairs exactly one
                            // reply.
                            messageThread.Start();
                        }

                    }
                    else
                    {
                        ///去除缓冲区首个字节
                        receivedBuffer.RemoveAt(0);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is reported through MessageProcessed with Result.ERROR instead
                    // of leaving the callback.
                    MessageProcessed?.Invoke(this, new RalEventArgs(Result.ERROR, ex.Message));
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// 输出程序日志的函数。
        /// </summary>
        /// <param name="log"></param>
        private void WriteLog(string log) {
            // Every log line goes to AppConfig.LogDirectory through LogTools.WriteRalLog with
            // ConstantLog.AESIV passed along. When called from SendCode or OnNewMessageReceived,
            // it runs while pairingLock is held.
            LogTools.WriteRalLog(log, AppConfig.LogDirectory, ConstantLog.AESIV, true);
        }
    }
}
