namespace ETWDMS.View.Components
{
    partial class DeviceViewer
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceViewer));
            this.stpStatus = new System.Windows.Forms.StatusStrip();
            this.lblOperResult = new System.Windows.Forms.ToolStripStatusLabel();
            this.stpTool = new System.Windows.Forms.ToolStrip();
            this.lblDevice = new System.Windows.Forms.ToolStripLabel();
            this.cboDevice = new System.Windows.Forms.ToolStripComboBox();
            this.btnConnect = new ValreRa.Libs.Controls.ToolStripControls.ToolStripFlagButton();
            this.btnDeviceSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.tabViewer = new System.Windows.Forms.TabControl();
            this.tpRecord = new System.Windows.Forms.TabPage();
            this.vwrRecord = new ETWDMS.View.Components.RecordViewer();
            this.etwDevice = new ETWDMS.Core.ETWDevice(this.components);
            this.pgbProgress = new ValreRa.Libs.Controls.ProgressBox();
            this.tpPreset = new System.Windows.Forms.TabPage();
            this.vwrPreset = new ETWDMS.View.Components.PresetViewer();
            this.tpSetting = new System.Windows.Forms.TabPage();
            this.vwrSetting = new ETWDMS.View.Components.SettingViewer();
            this.ImgsTabPage = new System.Windows.Forms.ImageList(this.components);
            this.ImgsMode = new System.Windows.Forms.ImageList(this.components);
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.ImgsConnection = new System.Windows.Forms.ImageList(this.components);
            this.stpStatus.SuspendLayout();
            this.stpTool.SuspendLayout();
            this.tabViewer.SuspendLayout();
            this.tpRecord.SuspendLayout();
            this.tpPreset.SuspendLayout();
            this.tpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // stpStatus
            // 
            this.stpStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stpStatus.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.stpStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOperResult});
            this.stpStatus.Location = new System.Drawing.Point(0, 739);
            this.stpStatus.Name = "stpStatus";
            this.stpStatus.Padding = new System.Windows.Forms.Padding(1, 0, 17, 0);
            this.stpStatus.Size = new System.Drawing.Size(1366, 29);
            this.stpStatus.TabIndex = 0;
            this.stpStatus.Text = "statusStrip1";
            // 
            // lblOperResult
            // 
            this.lblOperResult.Image = global::ETWDMS.Properties.Resources.infomation_24px_526982_easyicon_net;
            this.lblOperResult.Name = "lblOperResult";
            this.lblOperResult.Size = new System.Drawing.Size(63, 24);
            this.lblOperResult.Text = "Ready";
            // 
            // stpTool
            // 
            this.stpTool.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stpTool.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.stpTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDevice,
            this.cboDevice,
            this.btnConnect,
            this.btnDeviceSearch,
            this.toolStripSeparator1,
            this.btnHelp});
            this.stpTool.Location = new System.Drawing.Point(0, 0);
            this.stpTool.Name = "stpTool";
            this.stpTool.Size = new System.Drawing.Size(1366, 39);
            this.stpTool.TabIndex = 1;
            this.stpTool.Text = "toolStrip1";
            // 
            // lblDevice
            // 
            this.lblDevice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevice.Image = global::ETWDMS.Properties.Resources.stop_32px_527099_easyicon_net;
            this.lblDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(88, 36);
            this.lblDevice.Text = "Device";
            // 
            // cboDevice
            // 
            this.cboDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevice.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboDevice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDevice.Items.AddRange(new object[] {
            "No Device"});
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(250, 39);
            this.cboDevice.TextChanged += new System.EventHandler(this.cboDevice_TextChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnConnect.Flag = false;
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.ImageFlag = ((System.Drawing.Image)(resources.GetObject("btnConnect.ImageFlag")));
            this.btnConnect.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnConnect.ImageNormal")));
            this.btnConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(103, 36);
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextFlag = "Disconnect";
            this.btnConnect.TextNormal = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDeviceSearch
            // 
            this.btnDeviceSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceSearch.Image")));
            this.btnDeviceSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeviceSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeviceSearch.Name = "btnDeviceSearch";
            this.btnDeviceSearch.Size = new System.Drawing.Size(143, 36);
            this.btnDeviceSearch.Text = "Search Device";
            this.btnDeviceSearch.Click += new System.EventHandler(this.btnDeviceSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::ETWDMS.Properties.Resources.help_32px_526973_easyicon_net;
            this.btnHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(78, 36);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tabViewer
            // 
            this.tabViewer.Controls.Add(this.tpRecord);
            this.tabViewer.Controls.Add(this.tpPreset);
            this.tabViewer.Controls.Add(this.tpSetting);
            this.tabViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabViewer.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabViewer.ImageList = this.ImgsTabPage;
            this.tabViewer.Location = new System.Drawing.Point(0, 39);
            this.tabViewer.Name = "tabViewer";
            this.tabViewer.SelectedIndex = 0;
            this.tabViewer.Size = new System.Drawing.Size(1366, 700);
            this.tabViewer.TabIndex = 4;
            // 
            // tpRecord
            // 
            this.tpRecord.Controls.Add(this.vwrRecord);
            this.tpRecord.Controls.Add(this.pgbProgress);
            this.tpRecord.ImageIndex = 1;
            this.tpRecord.Location = new System.Drawing.Point(4, 30);
            this.tpRecord.Name = "tpRecord";
            this.tpRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tpRecord.Size = new System.Drawing.Size(1358, 666);
            this.tpRecord.TabIndex = 1;
            this.tpRecord.Text = "Record";
            this.tpRecord.UseVisualStyleBackColor = true;
            // 
            // vwrRecord
            // 
            this.vwrRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwrRecord.ETWDevice = this.etwDevice;
            this.vwrRecord.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vwrRecord.Location = new System.Drawing.Point(3, 3);
            this.vwrRecord.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.vwrRecord.Name = "vwrRecord";
            this.vwrRecord.Size = new System.Drawing.Size(1352, 660);
            this.vwrRecord.TabIndex = 0;
            this.vwrRecord.ProgressUpdate += new ValreRa.Libs.Libs.Common.RalProgressHandler(this.viewer_ProgressUpdate);
            // 
            // etwDevice
            // 
            this.etwDevice.AlertMethodBeep = ETWDMS.Constant.ConstantAlertMethod.AlertMethod.OFF;
            this.etwDevice.AlertMethodVibrate = ETWDMS.Constant.ConstantAlertMethod.AlertMethod.OFF;
            this.etwDevice.AngleEnabled = false;
            this.etwDevice.AutoDatetime = false;
            this.etwDevice.AutoOffTime = 0;
            this.etwDevice.BaudRate = 115200;
            this.etwDevice.Brightness = 0;
            this.etwDevice.ETW_DeviceInfo = null;
            this.etwDevice.ETWMode = ETWDMS.Constant.ConstantETWMode.ETWMode.SIMP_MODE;
            this.etwDevice.FullDisplay = false;
            this.etwDevice.InWorking = false;
            this.etwDevice.Language = ETWDMS.Constant.ConstantLanguage.Language.USA;
            this.etwDevice.PasswordEnabled = false;
            this.etwDevice.PortName = null;
            this.etwDevice.ProdModeUnit = ETWDMS.Constant.ConstantUnit.TorqueUnit.N_M;
            this.etwDevice.RecordMethod = 0;
            this.etwDevice.RetryInterval = 10;
            this.etwDevice.RetryTimes = 100;
            this.etwDevice.ReverseDisplay = false;
            this.etwDevice.SimpMode = ETWDMS.Constant.ConstantSimpMode.SimpMode.PEAK;
            this.etwDevice.SimpModeUnit = ETWDMS.Constant.ConstantUnit.TorqueUnit.N_M;
            this.etwDevice.TargetOffset = 0;
            this.etwDevice.CodeReplied += new ETWDMS.Core.ETWDevice.CodeRepliedHandler(this.EtwDevice_CodeReplied);
            this.etwDevice.Connected += new System.EventHandler(this.EtwDevice_Connected);
            this.etwDevice.Disconnected += new System.EventHandler(this.EtwDevice_Disconnected);
            this.etwDevice.ConnectionInterrupt += new System.EventHandler(this.EtwDevice_ConnectionInterrupt);
            // 
            // pgbProgress
            // 
            this.pgbProgress.Enabled = false;
            this.pgbProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgbProgress.Location = new System.Drawing.Point(405, 276);
            this.pgbProgress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(480, 100);
            this.pgbProgress.TabIndex = 1;
            // 
            // tpPreset
            // 
            this.tpPreset.Controls.Add(this.vwrPreset);
            this.tpPreset.ImageIndex = 0;
            this.tpPreset.Location = new System.Drawing.Point(4, 30);
            this.tpPreset.Name = "tpPreset";
            this.tpPreset.Padding = new System.Windows.Forms.Padding(3);
            this.tpPreset.Size = new System.Drawing.Size(1358, 666);
            this.tpPreset.TabIndex = 3;
            this.tpPreset.Text = "Preset";
            this.tpPreset.UseVisualStyleBackColor = true;
            // 
            // vwrPreset
            // 
            this.vwrPreset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwrPreset.ETWDevice = this.etwDevice;
            this.vwrPreset.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vwrPreset.Location = new System.Drawing.Point(3, 3);
            this.vwrPreset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.vwrPreset.Name = "vwrPreset";
            this.vwrPreset.Size = new System.Drawing.Size(1352, 660);
            this.vwrPreset.TabIndex = 0;
            this.vwrPreset.ProgressUpdate += new ValreRa.Libs.Libs.Common.RalProgressHandler(this.viewer_ProgressUpdate);
            // 
            // tpSetting
            // 
            this.tpSetting.Controls.Add(this.vwrSetting);
            this.tpSetting.ImageIndex = 4;
            this.tpSetting.Location = new System.Drawing.Point(4, 30);
            this.tpSetting.Name = "tpSetting";
            this.tpSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpSetting.Size = new System.Drawing.Size(1358, 666);
            this.tpSetting.TabIndex = 4;
            this.tpSetting.Text = "Setting";
            this.tpSetting.UseVisualStyleBackColor = true;
            // 
            // vwrSetting
            // 
            this.vwrSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwrSetting.ETWDevice = this.etwDevice;
            this.vwrSetting.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vwrSetting.Location = new System.Drawing.Point(3, 3);
            this.vwrSetting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.vwrSetting.Name = "vwrSetting";
            this.vwrSetting.Size = new System.Drawing.Size(1352, 660);
            this.vwrSetting.TabIndex = 0;
            this.vwrSetting.PageTurning += new ETWDMS.View.Components.SettingViewer.PageTurningHandler(this.vwrSetting_PageTurning);
            // 
            // ImgsTabPage
            // 
            this.ImgsTabPage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgsTabPage.ImageStream")));
            this.ImgsTabPage.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgsTabPage.Images.SetKeyName(0, "book_16px_526777_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(1, "table_16px_527108_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(2, "monitor_16px_527010_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(3, "application_xp_terminal_16px_526736_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(4, "toolbar_configure_16px_527154_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(5, "infomation_16px_526982_easyicon.net.png");
            this.ImgsTabPage.Images.SetKeyName(6, "book_addresses_16px_526779_easyicon.net.png");
            // 
            // ImgsMode
            // 
            this.ImgsMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgsMode.ImageStream")));
            this.ImgsMode.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgsMode.Images.SetKeyName(0, "flag_purple_24px_526937_easyicon.net.png");
            this.ImgsMode.Images.SetKeyName(1, "flag_blue_24px_526933_easyicon.net.png");
            this.ImgsMode.Images.SetKeyName(2, "flag_red_24px_526938_easyicon.net.png");
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(1085, 7);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(274, 25);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 5;
            this.pbLogo.TabStop = false;
            // 
            // ImgsConnection
            // 
            this.ImgsConnection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgsConnection.ImageStream")));
            this.ImgsConnection.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgsConnection.Images.SetKeyName(0, "accept_32px_526679_easyicon.net.png");
            this.ImgsConnection.Images.SetKeyName(1, "stop_32px_527099_easyicon.net.png");
            // 
            // DeviceViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.tabViewer);
            this.Controls.Add(this.stpTool);
            this.Controls.Add(this.stpStatus);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DeviceViewer";
            this.Size = new System.Drawing.Size(1366, 768);
            this.Load += new System.EventHandler(this.DeviceViewer_Load);
            this.stpStatus.ResumeLayout(false);
            this.stpStatus.PerformLayout();
            this.stpTool.ResumeLayout(false);
            this.stpTool.PerformLayout();
            this.tabViewer.ResumeLayout(false);
            this.tpRecord.ResumeLayout(false);
            this.tpPreset.ResumeLayout(false);
            this.tpSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip stpStatus;
        private System.Windows.Forms.ToolStrip stpTool;
        private System.Windows.Forms.ToolStripStatusLabel lblOperResult;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblDevice;
        private System.Windows.Forms.ToolStripComboBox cboDevice;
        private System.Windows.Forms.TabControl tabViewer;
        private System.Windows.Forms.TabPage tpRecord;
        private ValreRa.Libs.Controls.ToolStripControls.ToolStripFlagButton btnConnect;
        private System.Windows.Forms.ImageList ImgsTabPage;
        private System.Windows.Forms.ToolStripButton btnDeviceSearch;
        private System.Windows.Forms.ImageList ImgsMode;
        private System.Windows.Forms.PictureBox pbLogo;
        private ETWDMS.Core.ETWDevice etwDevice;
        private System.Windows.Forms.TabPage tpPreset;
        private RecordViewer vwrRecord;
        private PresetViewer vwrPreset;
        private System.Windows.Forms.TabPage tpSetting;
        private System.Windows.Forms.ImageList ImgsConnection;
        private SettingViewer vwrSetting;
        private ValreRa.Libs.Controls.ProgressBox pgbProgress;
        private System.Windows.Forms.ToolStripButton btnHelp;
    }
}
