namespace ETWDMS.View.Components
{
    partial class SettingViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingViewer));
            this.stpSetting = new System.Windows.Forms.ToolStrip();
            this.btnMode = new System.Windows.Forms.ToolStripButton();
            this.btnDisplay = new System.Windows.Forms.ToolStripButton();
            this.btnSystem = new System.Windows.Forms.ToolStripButton();
            this.btnOperate = new System.Windows.Forms.ToolStripButton();
            this.btnMisc = new System.Windows.Forms.ToolStripButton();
            this.btnCalb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.btnReset = new System.Windows.Forms.ToolStripButton();
            this.btnDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlSetting = new System.Windows.Forms.FlowLayoutPanel();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rdoProdKgfM = new System.Windows.Forms.RadioButton();
            this.rdoProdKgfCm = new System.Windows.Forms.RadioButton();
            this.rdoProdLbfFt = new System.Windows.Forms.RadioButton();
            this.rdoProdLbfIn = new System.Windows.Forms.RadioButton();
            this.rdoProdNm = new System.Windows.Forms.RadioButton();
            this.lblProdUnit = new System.Windows.Forms.Label();
            this.lblTarget2 = new System.Windows.Forms.Label();
            this.lblTarget1 = new System.Windows.Forms.Label();
            this.txtTarget = new System.Windows.Forms.NumericUpDown();
            this.rdoSimpKgfM = new System.Windows.Forms.RadioButton();
            this.rdoSimpKgfCm = new System.Windows.Forms.RadioButton();
            this.rdoSimpLbfFt = new System.Windows.Forms.RadioButton();
            this.rdoSimpLbfIn = new System.Windows.Forms.RadioButton();
            this.btnHisData = new System.Windows.Forms.LinkLabel();
            this.btnProdMode = new System.Windows.Forms.LinkLabel();
            this.rdoProdMode = new System.Windows.Forms.RadioButton();
            this.rdoSimpMode = new System.Windows.Forms.RadioButton();
            this.lblModeOption = new System.Windows.Forms.Label();
            this.lblHistoryData = new System.Windows.Forms.Label();
            this.rdoSimpNm = new System.Windows.Forms.RadioButton();
            this.lblSimpUnit = new System.Windows.Forms.Label();
            this.rdoTarget = new System.Windows.Forms.RadioButton();
            this.rdoTrace = new System.Windows.Forms.RadioButton();
            this.rdoPeak = new System.Windows.Forms.RadioButton();
            this.lblSimpMode = new System.Windows.Forms.Label();
            this.lblProdMode = new System.Windows.Forms.Label();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.rdoSimplified = new System.Windows.Forms.RadioButton();
            this.rdoFull = new System.Windows.Forms.RadioButton();
            this.lblContentDisplay = new System.Windows.Forms.Label();
            this.lblBrightnessPercent = new System.Windows.Forms.Label();
            this.txtBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.rdoReverse = new System.Windows.Forms.RadioButton();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.lblReverseDisplay = new System.Windows.Forms.Label();
            this.rdoCn = new System.Windows.Forms.RadioButton();
            this.rdoEn = new System.Windows.Forms.RadioButton();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.gbSystem = new System.Windows.Forms.GroupBox();
            this.btnSetDatetime = new System.Windows.Forms.Button();
            this.btnPwd = new System.Windows.Forms.LinkLabel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblAutoOffTimeMin = new System.Windows.Forms.Label();
            this.txtAutoOffTime = new System.Windows.Forms.NumericUpDown();
            this.lblAutoOffTime = new System.Windows.Forms.Label();
            this.dtpDatetime = new System.Windows.Forms.DateTimePicker();
            this.rdoManual = new System.Windows.Forms.RadioButton();
            this.rdoAutotime = new System.Windows.Forms.RadioButton();
            this.lblDatetime = new System.Windows.Forms.Label();
            this.gbOperate = new System.Windows.Forms.GroupBox();
            this.rdoAngDisabled = new System.Windows.Forms.RadioButton();
            this.rdoAngEnabled = new System.Windows.Forms.RadioButton();
            this.lblAngle = new System.Windows.Forms.Label();
            this.rdoVbrtOff = new System.Windows.Forms.RadioButton();
            this.rdoVbrtLow = new System.Windows.Forms.RadioButton();
            this.rdoVbrtMid = new System.Windows.Forms.RadioButton();
            this.rdoVbrtHigh = new System.Windows.Forms.RadioButton();
            this.rdoBeepOff = new System.Windows.Forms.RadioButton();
            this.rdoBeepLow = new System.Windows.Forms.RadioButton();
            this.rdoBeepMid = new System.Windows.Forms.RadioButton();
            this.rdoBeepHigh = new System.Windows.Forms.RadioButton();
            this.lblVibrate = new System.Windows.Forms.Label();
            this.lblBeep = new System.Windows.Forms.Label();
            this.lblAlertMethod = new System.Windows.Forms.Label();
            this.lblSelectHead = new System.Windows.Forms.Label();
            this.txtMethodRecord = new System.Windows.Forms.NumericUpDown();
            this.lblRecordMethod2 = new System.Windows.Forms.Label();
            this.lblRecordMethod1 = new System.Windows.Forms.Label();
            this.lblRecordMethod = new System.Windows.Forms.Label();
            this.gbMisc = new System.Windows.Forms.GroupBox();
            this.btnAboutMe = new System.Windows.Forms.LinkLabel();
            this.lblAboutMe = new System.Windows.Forms.Label();
            this.btnUsuageSummary = new System.Windows.Forms.LinkLabel();
            this.lblUsuageSummary = new System.Windows.Forms.Label();
            this.btnFactoryDefault = new System.Windows.Forms.LinkLabel();
            this.lblFactoryDefaut = new System.Windows.Forms.Label();
            this.gbCalibrate = new System.Windows.Forms.GroupBox();
            this.linkLabel10 = new System.Windows.Forms.LinkLabel();
            this.linkLabel9 = new System.Windows.Forms.LinkLabel();
            this.btnCalbRemind = new System.Windows.Forms.LinkLabel();
            this.lblCalibrateAngel = new System.Windows.Forms.Label();
            this.lblCalibrateTorque = new System.Windows.Forms.Label();
            this.lblCalibrateRemind = new System.Windows.Forms.Label();
            this.pnlBlank = new System.Windows.Forms.Panel();
            this.stpSetting.SuspendLayout();
            this.pnlSetting.SuspendLayout();
            this.gbMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarget)).BeginInit();
            this.gbDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness)).BeginInit();
            this.gbSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoOffTime)).BeginInit();
            this.gbOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMethodRecord)).BeginInit();
            this.gbMisc.SuspendLayout();
            this.gbCalibrate.SuspendLayout();
            this.SuspendLayout();
            // 
            // stpSetting
            // 
            this.stpSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.stpSetting.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stpSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMode,
            this.btnDisplay,
            this.btnSystem,
            this.btnOperate,
            this.btnMisc,
            this.btnCalb,
            this.toolStripSeparator1,
            this.btnApply,
            this.btnReset,
            this.btnDefault,
            this.toolStripSeparator2});
            this.stpSetting.Location = new System.Drawing.Point(0, 0);
            this.stpSetting.Name = "stpSetting";
            this.stpSetting.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.stpSetting.Size = new System.Drawing.Size(78, 969);
            this.stpSetting.TabIndex = 0;
            this.stpSetting.Text = "toolStrip1";
            // 
            // btnMode
            // 
            this.btnMode.Checked = true;
            this.btnMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnMode.Image = ((System.Drawing.Image)(resources.GetObject("btnMode.Image")));
            this.btnMode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(73, 57);
            this.btnMode.Text = "Mode";
            this.btnMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(73, 57);
            this.btnDisplay.Text = "Display";
            this.btnDisplay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDisplay.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnSystem
            // 
            this.btnSystem.Image = ((System.Drawing.Image)(resources.GetObject("btnSystem.Image")));
            this.btnSystem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Size = new System.Drawing.Size(73, 57);
            this.btnSystem.Text = "System";
            this.btnSystem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSystem.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnOperate
            // 
            this.btnOperate.Image = ((System.Drawing.Image)(resources.GetObject("btnOperate.Image")));
            this.btnOperate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOperate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOperate.Name = "btnOperate";
            this.btnOperate.Size = new System.Drawing.Size(73, 57);
            this.btnOperate.Text = "Operate";
            this.btnOperate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOperate.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnMisc
            // 
            this.btnMisc.Image = ((System.Drawing.Image)(resources.GetObject("btnMisc.Image")));
            this.btnMisc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMisc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.Size = new System.Drawing.Size(73, 57);
            this.btnMisc.Text = "Misc";
            this.btnMisc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMisc.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnCalb
            // 
            this.btnCalb.Image = ((System.Drawing.Image)(resources.GetObject("btnCalb.Image")));
            this.btnCalb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCalb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCalb.Name = "btnCalb";
            this.btnCalb.Size = new System.Drawing.Size(73, 57);
            this.btnCalb.Text = "Calibrate";
            this.btnCalb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCalb.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(73, 6);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(73, 57);
            this.btnApply.Text = "Apply";
            this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
            this.btnReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(73, 57);
            this.btnReset.Text = "Reset";
            this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Image = ((System.Drawing.Image)(resources.GetObject("btnDefault.Image")));
            this.btnDefault.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(73, 57);
            this.btnDefault.Text = "Default";
            this.btnDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(73, 6);
            // 
            // pnlSetting
            // 
            this.pnlSetting.AutoScroll = true;
            this.pnlSetting.Controls.Add(this.gbMode);
            this.pnlSetting.Controls.Add(this.gbDisplay);
            this.pnlSetting.Controls.Add(this.gbSystem);
            this.pnlSetting.Controls.Add(this.gbOperate);
            this.pnlSetting.Controls.Add(this.gbMisc);
            this.pnlSetting.Controls.Add(this.gbCalibrate);
            this.pnlSetting.Controls.Add(this.pnlBlank);
            this.pnlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSetting.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlSetting.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSetting.Location = new System.Drawing.Point(78, 0);
            this.pnlSetting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Padding = new System.Windows.Forms.Padding(15, 8, 15, 8);
            this.pnlSetting.Size = new System.Drawing.Size(1122, 969);
            this.pnlSetting.TabIndex = 1;
            this.pnlSetting.WrapContents = false;
            this.pnlSetting.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlSetting_Scroll);
            this.pnlSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSetting_Paint);
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rdoProdKgfM);
            this.gbMode.Controls.Add(this.rdoProdKgfCm);
            this.gbMode.Controls.Add(this.rdoProdLbfFt);
            this.gbMode.Controls.Add(this.rdoProdLbfIn);
            this.gbMode.Controls.Add(this.rdoProdNm);
            this.gbMode.Controls.Add(this.lblProdUnit);
            this.gbMode.Controls.Add(this.lblTarget2);
            this.gbMode.Controls.Add(this.lblTarget1);
            this.gbMode.Controls.Add(this.txtTarget);
            this.gbMode.Controls.Add(this.rdoSimpKgfM);
            this.gbMode.Controls.Add(this.rdoSimpKgfCm);
            this.gbMode.Controls.Add(this.rdoSimpLbfFt);
            this.gbMode.Controls.Add(this.rdoSimpLbfIn);
            this.gbMode.Controls.Add(this.btnHisData);
            this.gbMode.Controls.Add(this.btnProdMode);
            this.gbMode.Controls.Add(this.rdoProdMode);
            this.gbMode.Controls.Add(this.rdoSimpMode);
            this.gbMode.Controls.Add(this.lblModeOption);
            this.gbMode.Controls.Add(this.lblHistoryData);
            this.gbMode.Controls.Add(this.rdoSimpNm);
            this.gbMode.Controls.Add(this.lblSimpUnit);
            this.gbMode.Controls.Add(this.rdoTarget);
            this.gbMode.Controls.Add(this.rdoTrace);
            this.gbMode.Controls.Add(this.rdoPeak);
            this.gbMode.Controls.Add(this.lblSimpMode);
            this.gbMode.Controls.Add(this.lblProdMode);
            this.gbMode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMode.Location = new System.Drawing.Point(19, 13);
            this.gbMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbMode.Size = new System.Drawing.Size(1020, 339);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // rdoProdKgfM
            // 
            this.rdoProdKgfM.AutoCheck = false;
            this.rdoProdKgfM.AutoSize = true;
            this.rdoProdKgfM.Location = new System.Drawing.Point(825, 192);
            this.rdoProdKgfM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdKgfM.Name = "rdoProdKgfM";
            this.rdoProdKgfM.Size = new System.Drawing.Size(67, 25);
            this.rdoProdKgfM.TabIndex = 24;
            this.rdoProdKgfM.TabStop = true;
            this.rdoProdKgfM.Text = "kgf.m";
            this.rdoProdKgfM.UseVisualStyleBackColor = true;
            this.rdoProdKgfM.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdKgfM.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoProdKgfCm
            // 
            this.rdoProdKgfCm.AutoCheck = false;
            this.rdoProdKgfCm.AutoSize = true;
            this.rdoProdKgfCm.Location = new System.Drawing.Point(675, 192);
            this.rdoProdKgfCm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdKgfCm.Name = "rdoProdKgfCm";
            this.rdoProdKgfCm.Size = new System.Drawing.Size(74, 25);
            this.rdoProdKgfCm.TabIndex = 23;
            this.rdoProdKgfCm.TabStop = true;
            this.rdoProdKgfCm.Text = "kgf.cm";
            this.rdoProdKgfCm.UseVisualStyleBackColor = true;
            this.rdoProdKgfCm.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdKgfCm.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoProdLbfFt
            // 
            this.rdoProdLbfFt.AutoCheck = false;
            this.rdoProdLbfFt.AutoSize = true;
            this.rdoProdLbfFt.Location = new System.Drawing.Point(525, 192);
            this.rdoProdLbfFt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdLbfFt.Name = "rdoProdLbfFt";
            this.rdoProdLbfFt.Size = new System.Drawing.Size(59, 25);
            this.rdoProdLbfFt.TabIndex = 22;
            this.rdoProdLbfFt.TabStop = true;
            this.rdoProdLbfFt.Text = "lbf.ft";
            this.rdoProdLbfFt.UseVisualStyleBackColor = true;
            this.rdoProdLbfFt.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdLbfFt.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoProdLbfIn
            // 
            this.rdoProdLbfIn.AutoCheck = false;
            this.rdoProdLbfIn.AutoSize = true;
            this.rdoProdLbfIn.Location = new System.Drawing.Point(375, 192);
            this.rdoProdLbfIn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdLbfIn.Name = "rdoProdLbfIn";
            this.rdoProdLbfIn.Size = new System.Drawing.Size(62, 25);
            this.rdoProdLbfIn.TabIndex = 21;
            this.rdoProdLbfIn.TabStop = true;
            this.rdoProdLbfIn.Text = "lbf.in";
            this.rdoProdLbfIn.UseVisualStyleBackColor = true;
            this.rdoProdLbfIn.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdLbfIn.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoProdNm
            // 
            this.rdoProdNm.AutoCheck = false;
            this.rdoProdNm.AutoSize = true;
            this.rdoProdNm.Location = new System.Drawing.Point(225, 192);
            this.rdoProdNm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdNm.Name = "rdoProdNm";
            this.rdoProdNm.Size = new System.Drawing.Size(57, 25);
            this.rdoProdNm.TabIndex = 20;
            this.rdoProdNm.TabStop = true;
            this.rdoProdNm.Text = "N.m";
            this.rdoProdNm.UseVisualStyleBackColor = true;
            this.rdoProdNm.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdNm.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblProdUnit
            // 
            this.lblProdUnit.AutoSize = true;
            this.lblProdUnit.Location = new System.Drawing.Point(38, 194);
            this.lblProdUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProdUnit.Name = "lblProdUnit";
            this.lblProdUnit.Size = new System.Drawing.Size(164, 21);
            this.lblProdUnit.TabIndex = 19;
            this.lblProdUnit.Text = "Production mode unit:";
            // 
            // lblTarget2
            // 
            this.lblTarget2.AutoSize = true;
            this.lblTarget2.Location = new System.Drawing.Point(700, 48);
            this.lblTarget2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTarget2.Name = "lblTarget2";
            this.lblTarget2.Size = new System.Drawing.Size(23, 21);
            this.lblTarget2.TabIndex = 18;
            this.lblTarget2.Text = "%";
            // 
            // lblTarget1
            // 
            this.lblTarget1.AutoSize = true;
            this.lblTarget1.Location = new System.Drawing.Point(603, 48);
            this.lblTarget1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTarget1.Name = "lblTarget1";
            this.lblTarget1.Size = new System.Drawing.Size(21, 21);
            this.lblTarget1.TabIndex = 17;
            this.lblTarget1.Text = "±";
            // 
            // txtTarget
            // 
            this.txtTarget.Enabled = false;
            this.txtTarget.Location = new System.Drawing.Point(632, 46);
            this.txtTarget.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtTarget.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtTarget.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(60, 29);
            this.txtTarget.TabIndex = 15;
            this.txtTarget.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTarget.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // rdoSimpKgfM
            // 
            this.rdoSimpKgfM.AutoCheck = false;
            this.rdoSimpKgfM.AutoSize = true;
            this.rdoSimpKgfM.Location = new System.Drawing.Point(825, 143);
            this.rdoSimpKgfM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpKgfM.Name = "rdoSimpKgfM";
            this.rdoSimpKgfM.Size = new System.Drawing.Size(67, 25);
            this.rdoSimpKgfM.TabIndex = 16;
            this.rdoSimpKgfM.TabStop = true;
            this.rdoSimpKgfM.Text = "kgf.m";
            this.rdoSimpKgfM.UseVisualStyleBackColor = true;
            this.rdoSimpKgfM.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpKgfM.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoSimpKgfCm
            // 
            this.rdoSimpKgfCm.AutoCheck = false;
            this.rdoSimpKgfCm.AutoSize = true;
            this.rdoSimpKgfCm.Location = new System.Drawing.Point(675, 143);
            this.rdoSimpKgfCm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpKgfCm.Name = "rdoSimpKgfCm";
            this.rdoSimpKgfCm.Size = new System.Drawing.Size(74, 25);
            this.rdoSimpKgfCm.TabIndex = 15;
            this.rdoSimpKgfCm.TabStop = true;
            this.rdoSimpKgfCm.Text = "kgf.cm";
            this.rdoSimpKgfCm.UseVisualStyleBackColor = true;
            this.rdoSimpKgfCm.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpKgfCm.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoSimpLbfFt
            // 
            this.rdoSimpLbfFt.AutoCheck = false;
            this.rdoSimpLbfFt.AutoSize = true;
            this.rdoSimpLbfFt.Location = new System.Drawing.Point(525, 143);
            this.rdoSimpLbfFt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpLbfFt.Name = "rdoSimpLbfFt";
            this.rdoSimpLbfFt.Size = new System.Drawing.Size(59, 25);
            this.rdoSimpLbfFt.TabIndex = 14;
            this.rdoSimpLbfFt.TabStop = true;
            this.rdoSimpLbfFt.Text = "lbf.ft";
            this.rdoSimpLbfFt.UseVisualStyleBackColor = true;
            this.rdoSimpLbfFt.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpLbfFt.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoSimpLbfIn
            // 
            this.rdoSimpLbfIn.AutoCheck = false;
            this.rdoSimpLbfIn.AutoSize = true;
            this.rdoSimpLbfIn.Location = new System.Drawing.Point(375, 143);
            this.rdoSimpLbfIn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpLbfIn.Name = "rdoSimpLbfIn";
            this.rdoSimpLbfIn.Size = new System.Drawing.Size(62, 25);
            this.rdoSimpLbfIn.TabIndex = 13;
            this.rdoSimpLbfIn.TabStop = true;
            this.rdoSimpLbfIn.Text = "lbf.in";
            this.rdoSimpLbfIn.UseVisualStyleBackColor = true;
            this.rdoSimpLbfIn.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpLbfIn.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // btnHisData
            // 
            this.btnHisData.AutoSize = true;
            this.btnHisData.Location = new System.Drawing.Point(221, 242);
            this.btnHisData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnHisData.Name = "btnHisData";
            this.btnHisData.Size = new System.Drawing.Size(151, 21);
            this.btnHisData.TabIndex = 12;
            this.btnHisData.TabStop = true;
            this.btnHisData.Text = "Turn to Record page";
            this.btnHisData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnHisData_LinkClicked);
            // 
            // btnProdMode
            // 
            this.btnProdMode.AutoSize = true;
            this.btnProdMode.Location = new System.Drawing.Point(221, 97);
            this.btnProdMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnProdMode.Name = "btnProdMode";
            this.btnProdMode.Size = new System.Drawing.Size(145, 21);
            this.btnProdMode.TabIndex = 11;
            this.btnProdMode.TabStop = true;
            this.btnProdMode.Text = "Turn to Preset page";
            this.btnProdMode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnProdMode_LinkClicked);
            // 
            // rdoProdMode
            // 
            this.rdoProdMode.AutoCheck = false;
            this.rdoProdMode.AutoSize = true;
            this.rdoProdMode.Location = new System.Drawing.Point(375, 289);
            this.rdoProdMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoProdMode.Name = "rdoProdMode";
            this.rdoProdMode.Size = new System.Drawing.Size(104, 25);
            this.rdoProdMode.TabIndex = 10;
            this.rdoProdMode.TabStop = true;
            this.rdoProdMode.Text = "Production";
            this.rdoProdMode.UseVisualStyleBackColor = true;
            this.rdoProdMode.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoProdMode.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoSimpMode
            // 
            this.rdoSimpMode.AutoCheck = false;
            this.rdoSimpMode.AutoSize = true;
            this.rdoSimpMode.Location = new System.Drawing.Point(225, 289);
            this.rdoSimpMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpMode.Name = "rdoSimpMode";
            this.rdoSimpMode.Size = new System.Drawing.Size(76, 25);
            this.rdoSimpMode.TabIndex = 9;
            this.rdoSimpMode.TabStop = true;
            this.rdoSimpMode.Text = "Simple";
            this.rdoSimpMode.UseVisualStyleBackColor = true;
            this.rdoSimpMode.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpMode.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblModeOption
            // 
            this.lblModeOption.AutoSize = true;
            this.lblModeOption.Location = new System.Drawing.Point(38, 291);
            this.lblModeOption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModeOption.Name = "lblModeOption";
            this.lblModeOption.Size = new System.Drawing.Size(105, 21);
            this.lblModeOption.TabIndex = 8;
            this.lblModeOption.Text = "Mode Option:";
            // 
            // lblHistoryData
            // 
            this.lblHistoryData.AutoSize = true;
            this.lblHistoryData.Location = new System.Drawing.Point(38, 242);
            this.lblHistoryData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHistoryData.Name = "lblHistoryData";
            this.lblHistoryData.Size = new System.Drawing.Size(99, 21);
            this.lblHistoryData.TabIndex = 7;
            this.lblHistoryData.Text = "History Data:";
            // 
            // rdoSimpNm
            // 
            this.rdoSimpNm.AutoCheck = false;
            this.rdoSimpNm.AutoSize = true;
            this.rdoSimpNm.Location = new System.Drawing.Point(225, 143);
            this.rdoSimpNm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimpNm.Name = "rdoSimpNm";
            this.rdoSimpNm.Size = new System.Drawing.Size(57, 25);
            this.rdoSimpNm.TabIndex = 6;
            this.rdoSimpNm.TabStop = true;
            this.rdoSimpNm.Text = "N.m";
            this.rdoSimpNm.UseVisualStyleBackColor = true;
            this.rdoSimpNm.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimpNm.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblSimpUnit
            // 
            this.lblSimpUnit.AutoSize = true;
            this.lblSimpUnit.Location = new System.Drawing.Point(38, 145);
            this.lblSimpUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSimpUnit.Name = "lblSimpUnit";
            this.lblSimpUnit.Size = new System.Drawing.Size(136, 21);
            this.lblSimpUnit.TabIndex = 5;
            this.lblSimpUnit.Text = "Simple mode unit:";
            // 
            // rdoTarget
            // 
            this.rdoTarget.AutoCheck = false;
            this.rdoTarget.AutoSize = true;
            this.rdoTarget.Location = new System.Drawing.Point(525, 46);
            this.rdoTarget.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoTarget.Name = "rdoTarget";
            this.rdoTarget.Size = new System.Drawing.Size(70, 25);
            this.rdoTarget.TabIndex = 4;
            this.rdoTarget.TabStop = true;
            this.rdoTarget.Text = "Target";
            this.rdoTarget.UseVisualStyleBackColor = true;
            this.rdoTarget.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoTarget.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoTrace
            // 
            this.rdoTrace.AutoCheck = false;
            this.rdoTrace.AutoSize = true;
            this.rdoTrace.Location = new System.Drawing.Point(375, 46);
            this.rdoTrace.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoTrace.Name = "rdoTrace";
            this.rdoTrace.Size = new System.Drawing.Size(64, 25);
            this.rdoTrace.TabIndex = 3;
            this.rdoTrace.TabStop = true;
            this.rdoTrace.Text = "Track";
            this.rdoTrace.UseVisualStyleBackColor = true;
            this.rdoTrace.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoTrace.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoPeak
            // 
            this.rdoPeak.AutoCheck = false;
            this.rdoPeak.AutoSize = true;
            this.rdoPeak.Location = new System.Drawing.Point(225, 46);
            this.rdoPeak.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoPeak.Name = "rdoPeak";
            this.rdoPeak.Size = new System.Drawing.Size(60, 25);
            this.rdoPeak.TabIndex = 2;
            this.rdoPeak.TabStop = true;
            this.rdoPeak.Text = "Peak";
            this.rdoPeak.UseVisualStyleBackColor = true;
            this.rdoPeak.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoPeak.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblSimpMode
            // 
            this.lblSimpMode.AutoSize = true;
            this.lblSimpMode.Location = new System.Drawing.Point(38, 48);
            this.lblSimpMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSimpMode.Name = "lblSimpMode";
            this.lblSimpMode.Size = new System.Drawing.Size(105, 21);
            this.lblSimpMode.TabIndex = 1;
            this.lblSimpMode.Text = "Simple Mode:";
            // 
            // lblProdMode
            // 
            this.lblProdMode.AutoSize = true;
            this.lblProdMode.Location = new System.Drawing.Point(38, 97);
            this.lblProdMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProdMode.Name = "lblProdMode";
            this.lblProdMode.Size = new System.Drawing.Size(133, 21);
            this.lblProdMode.TabIndex = 0;
            this.lblProdMode.Text = "Production Mode:";
            // 
            // gbDisplay
            // 
            this.gbDisplay.Controls.Add(this.rdoSimplified);
            this.gbDisplay.Controls.Add(this.rdoFull);
            this.gbDisplay.Controls.Add(this.lblContentDisplay);
            this.gbDisplay.Controls.Add(this.lblBrightnessPercent);
            this.gbDisplay.Controls.Add(this.txtBrightness);
            this.gbDisplay.Controls.Add(this.lblBrightness);
            this.gbDisplay.Controls.Add(this.rdoReverse);
            this.gbDisplay.Controls.Add(this.rdoNormal);
            this.gbDisplay.Controls.Add(this.lblReverseDisplay);
            this.gbDisplay.Controls.Add(this.rdoCn);
            this.gbDisplay.Controls.Add(this.rdoEn);
            this.gbDisplay.Controls.Add(this.lblLanguage);
            this.gbDisplay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDisplay.Location = new System.Drawing.Point(19, 362);
            this.gbDisplay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDisplay.Size = new System.Drawing.Size(1020, 242);
            this.gbDisplay.TabIndex = 1;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";
            // 
            // rdoSimplified
            // 
            this.rdoSimplified.AutoCheck = false;
            this.rdoSimplified.AutoSize = true;
            this.rdoSimplified.Location = new System.Drawing.Point(375, 192);
            this.rdoSimplified.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSimplified.Name = "rdoSimplified";
            this.rdoSimplified.Size = new System.Drawing.Size(98, 25);
            this.rdoSimplified.TabIndex = 14;
            this.rdoSimplified.TabStop = true;
            this.rdoSimplified.Text = "Simplified";
            this.rdoSimplified.UseVisualStyleBackColor = true;
            this.rdoSimplified.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoSimplified.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoFull
            // 
            this.rdoFull.AutoCheck = false;
            this.rdoFull.AutoSize = true;
            this.rdoFull.Location = new System.Drawing.Point(225, 192);
            this.rdoFull.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoFull.Name = "rdoFull";
            this.rdoFull.Size = new System.Drawing.Size(53, 25);
            this.rdoFull.TabIndex = 13;
            this.rdoFull.TabStop = true;
            this.rdoFull.Text = "Full";
            this.rdoFull.UseVisualStyleBackColor = true;
            this.rdoFull.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoFull.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblContentDisplay
            // 
            this.lblContentDisplay.AutoSize = true;
            this.lblContentDisplay.Location = new System.Drawing.Point(38, 194);
            this.lblContentDisplay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContentDisplay.Name = "lblContentDisplay";
            this.lblContentDisplay.Size = new System.Drawing.Size(123, 21);
            this.lblContentDisplay.TabIndex = 12;
            this.lblContentDisplay.Text = "Content Display:";
            // 
            // lblBrightnessPercent
            // 
            this.lblBrightnessPercent.AutoSize = true;
            this.lblBrightnessPercent.Location = new System.Drawing.Point(323, 145);
            this.lblBrightnessPercent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrightnessPercent.Name = "lblBrightnessPercent";
            this.lblBrightnessPercent.Size = new System.Drawing.Size(23, 21);
            this.lblBrightnessPercent.TabIndex = 11;
            this.lblBrightnessPercent.Text = "%";
            // 
            // txtBrightness
            // 
            this.txtBrightness.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBrightness.Location = new System.Drawing.Point(225, 143);
            this.txtBrightness.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBrightness.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBrightness.Name = "txtBrightness";
            this.txtBrightness.Size = new System.Drawing.Size(90, 29);
            this.txtBrightness.TabIndex = 10;
            this.txtBrightness.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtBrightness.ValueChanged += new System.EventHandler(this.txtBrightness_ValueChanged);
            // 
            // lblBrightness
            // 
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.Location = new System.Drawing.Point(38, 145);
            this.lblBrightness.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(86, 21);
            this.lblBrightness.TabIndex = 9;
            this.lblBrightness.Text = "Brightness:";
            // 
            // rdoReverse
            // 
            this.rdoReverse.AutoCheck = false;
            this.rdoReverse.AutoSize = true;
            this.rdoReverse.Location = new System.Drawing.Point(375, 95);
            this.rdoReverse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoReverse.Name = "rdoReverse";
            this.rdoReverse.Size = new System.Drawing.Size(83, 25);
            this.rdoReverse.TabIndex = 8;
            this.rdoReverse.TabStop = true;
            this.rdoReverse.Text = "Reverse";
            this.rdoReverse.UseVisualStyleBackColor = true;
            this.rdoReverse.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoReverse.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoNormal
            // 
            this.rdoNormal.AutoCheck = false;
            this.rdoNormal.AutoSize = true;
            this.rdoNormal.Location = new System.Drawing.Point(225, 95);
            this.rdoNormal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(81, 25);
            this.rdoNormal.TabIndex = 7;
            this.rdoNormal.TabStop = true;
            this.rdoNormal.Text = "Normal";
            this.rdoNormal.UseVisualStyleBackColor = true;
            this.rdoNormal.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoNormal.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblReverseDisplay
            // 
            this.lblReverseDisplay.AutoSize = true;
            this.lblReverseDisplay.Location = new System.Drawing.Point(38, 97);
            this.lblReverseDisplay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReverseDisplay.Name = "lblReverseDisplay";
            this.lblReverseDisplay.Size = new System.Drawing.Size(123, 21);
            this.lblReverseDisplay.TabIndex = 6;
            this.lblReverseDisplay.Text = "Reverse Display:";
            // 
            // rdoCn
            // 
            this.rdoCn.AutoCheck = false;
            this.rdoCn.AutoSize = true;
            this.rdoCn.Location = new System.Drawing.Point(375, 46);
            this.rdoCn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoCn.Name = "rdoCn";
            this.rdoCn.Size = new System.Drawing.Size(83, 25);
            this.rdoCn.TabIndex = 5;
            this.rdoCn.TabStop = true;
            this.rdoCn.Text = "Chinese";
            this.rdoCn.UseVisualStyleBackColor = true;
            this.rdoCn.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoCn.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoEn
            // 
            this.rdoEn.AutoCheck = false;
            this.rdoEn.AutoSize = true;
            this.rdoEn.Location = new System.Drawing.Point(225, 46);
            this.rdoEn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoEn.Name = "rdoEn";
            this.rdoEn.Size = new System.Drawing.Size(78, 25);
            this.rdoEn.TabIndex = 4;
            this.rdoEn.TabStop = true;
            this.rdoEn.Text = "English";
            this.rdoEn.UseVisualStyleBackColor = true;
            this.rdoEn.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoEn.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(38, 48);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(81, 21);
            this.lblLanguage.TabIndex = 2;
            this.lblLanguage.Text = "Language:";
            // 
            // gbSystem
            // 
            this.gbSystem.Controls.Add(this.btnSetDatetime);
            this.gbSystem.Controls.Add(this.btnPwd);
            this.gbSystem.Controls.Add(this.lblPassword);
            this.gbSystem.Controls.Add(this.lblAutoOffTimeMin);
            this.gbSystem.Controls.Add(this.txtAutoOffTime);
            this.gbSystem.Controls.Add(this.lblAutoOffTime);
            this.gbSystem.Controls.Add(this.dtpDatetime);
            this.gbSystem.Controls.Add(this.rdoManual);
            this.gbSystem.Controls.Add(this.rdoAutotime);
            this.gbSystem.Controls.Add(this.lblDatetime);
            this.gbSystem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSystem.Location = new System.Drawing.Point(19, 614);
            this.gbSystem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbSystem.Name = "gbSystem";
            this.gbSystem.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbSystem.Size = new System.Drawing.Size(1020, 194);
            this.gbSystem.TabIndex = 2;
            this.gbSystem.TabStop = false;
            this.gbSystem.Text = "System";
            // 
            // btnSetDatetime
            // 
            this.btnSetDatetime.Location = new System.Drawing.Point(708, 43);
            this.btnSetDatetime.Name = "btnSetDatetime";
            this.btnSetDatetime.Size = new System.Drawing.Size(80, 30);
            this.btnSetDatetime.TabIndex = 15;
            this.btnSetDatetime.Text = "Set";
            this.btnSetDatetime.UseVisualStyleBackColor = true;
            this.btnSetDatetime.Click += new System.EventHandler(this.btnSetDatetime_Click);
            // 
            // btnPwd
            // 
            this.btnPwd.AutoSize = true;
            this.btnPwd.Enabled = false;
            this.btnPwd.Location = new System.Drawing.Point(221, 145);
            this.btnPwd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnPwd.Name = "btnPwd";
            this.btnPwd.Size = new System.Drawing.Size(149, 21);
            this.btnPwd.TabIndex = 14;
            this.btnPwd.TabStop = true;
            this.btnPwd.Text = "Turn to Password UI";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(38, 145);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(79, 21);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "Password:";
            // 
            // lblAutoOffTimeMin
            // 
            this.lblAutoOffTimeMin.AutoSize = true;
            this.lblAutoOffTimeMin.Location = new System.Drawing.Point(323, 97);
            this.lblAutoOffTimeMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoOffTimeMin.Name = "lblAutoOffTimeMin";
            this.lblAutoOffTimeMin.Size = new System.Drawing.Size(270, 21);
            this.lblAutoOffTimeMin.TabIndex = 12;
            this.lblAutoOffTimeMin.Text = "minutes. Choose 0 to disable auto off.";
            // 
            // txtAutoOffTime
            // 
            this.txtAutoOffTime.Location = new System.Drawing.Point(225, 95);
            this.txtAutoOffTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAutoOffTime.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.txtAutoOffTime.Name = "txtAutoOffTime";
            this.txtAutoOffTime.Size = new System.Drawing.Size(90, 29);
            this.txtAutoOffTime.TabIndex = 11;
            this.txtAutoOffTime.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // lblAutoOffTime
            // 
            this.lblAutoOffTime.AutoSize = true;
            this.lblAutoOffTime.Location = new System.Drawing.Point(38, 97);
            this.lblAutoOffTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoOffTime.Name = "lblAutoOffTime";
            this.lblAutoOffTime.Size = new System.Drawing.Size(110, 21);
            this.lblAutoOffTime.TabIndex = 9;
            this.lblAutoOffTime.Text = "Auto Off Time:";
            // 
            // dtpDatetime
            // 
            this.dtpDatetime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpDatetime.Enabled = false;
            this.dtpDatetime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDatetime.Location = new System.Drawing.Point(463, 42);
            this.dtpDatetime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtpDatetime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDatetime.Name = "dtpDatetime";
            this.dtpDatetime.Size = new System.Drawing.Size(238, 29);
            this.dtpDatetime.TabIndex = 8;
            // 
            // rdoManual
            // 
            this.rdoManual.AutoCheck = false;
            this.rdoManual.AutoSize = true;
            this.rdoManual.Location = new System.Drawing.Point(375, 46);
            this.rdoManual.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Size = new System.Drawing.Size(80, 25);
            this.rdoManual.TabIndex = 7;
            this.rdoManual.TabStop = true;
            this.rdoManual.Text = "Manual";
            this.rdoManual.UseVisualStyleBackColor = true;
            this.rdoManual.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoManual.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoAutotime
            // 
            this.rdoAutotime.AutoCheck = false;
            this.rdoAutotime.AutoSize = true;
            this.rdoAutotime.Location = new System.Drawing.Point(225, 46);
            this.rdoAutotime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoAutotime.Name = "rdoAutotime";
            this.rdoAutotime.Size = new System.Drawing.Size(61, 25);
            this.rdoAutotime.TabIndex = 6;
            this.rdoAutotime.TabStop = true;
            this.rdoAutotime.Text = "Auto";
            this.rdoAutotime.UseVisualStyleBackColor = true;
            this.rdoAutotime.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoAutotime.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblDatetime
            // 
            this.lblDatetime.AutoSize = true;
            this.lblDatetime.Location = new System.Drawing.Point(38, 48);
            this.lblDatetime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatetime.Name = "lblDatetime";
            this.lblDatetime.Size = new System.Drawing.Size(76, 21);
            this.lblDatetime.TabIndex = 3;
            this.lblDatetime.Text = "Datetime:";
            // 
            // gbOperate
            // 
            this.gbOperate.Controls.Add(this.rdoAngDisabled);
            this.gbOperate.Controls.Add(this.rdoAngEnabled);
            this.gbOperate.Controls.Add(this.lblAngle);
            this.gbOperate.Controls.Add(this.rdoVbrtOff);
            this.gbOperate.Controls.Add(this.rdoVbrtLow);
            this.gbOperate.Controls.Add(this.rdoVbrtMid);
            this.gbOperate.Controls.Add(this.rdoVbrtHigh);
            this.gbOperate.Controls.Add(this.rdoBeepOff);
            this.gbOperate.Controls.Add(this.rdoBeepLow);
            this.gbOperate.Controls.Add(this.rdoBeepMid);
            this.gbOperate.Controls.Add(this.rdoBeepHigh);
            this.gbOperate.Controls.Add(this.lblVibrate);
            this.gbOperate.Controls.Add(this.lblBeep);
            this.gbOperate.Controls.Add(this.lblAlertMethod);
            this.gbOperate.Controls.Add(this.lblSelectHead);
            this.gbOperate.Controls.Add(this.txtMethodRecord);
            this.gbOperate.Controls.Add(this.lblRecordMethod2);
            this.gbOperate.Controls.Add(this.lblRecordMethod1);
            this.gbOperate.Controls.Add(this.lblRecordMethod);
            this.gbOperate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOperate.Location = new System.Drawing.Point(19, 818);
            this.gbOperate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbOperate.Name = "gbOperate";
            this.gbOperate.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbOperate.Size = new System.Drawing.Size(1020, 291);
            this.gbOperate.TabIndex = 3;
            this.gbOperate.TabStop = false;
            this.gbOperate.Text = "Operate";
            // 
            // rdoAngDisabled
            // 
            this.rdoAngDisabled.AutoCheck = false;
            this.rdoAngDisabled.AutoSize = true;
            this.rdoAngDisabled.Location = new System.Drawing.Point(375, 240);
            this.rdoAngDisabled.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoAngDisabled.Name = "rdoAngDisabled";
            this.rdoAngDisabled.Size = new System.Drawing.Size(88, 25);
            this.rdoAngDisabled.TabIndex = 28;
            this.rdoAngDisabled.TabStop = true;
            this.rdoAngDisabled.Text = "Disabled";
            this.rdoAngDisabled.UseVisualStyleBackColor = true;
            this.rdoAngDisabled.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoAngDisabled.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoAngEnabled
            // 
            this.rdoAngEnabled.AutoCheck = false;
            this.rdoAngEnabled.AutoSize = true;
            this.rdoAngEnabled.Location = new System.Drawing.Point(225, 240);
            this.rdoAngEnabled.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoAngEnabled.Name = "rdoAngEnabled";
            this.rdoAngEnabled.Size = new System.Drawing.Size(83, 25);
            this.rdoAngEnabled.TabIndex = 27;
            this.rdoAngEnabled.TabStop = true;
            this.rdoAngEnabled.Text = "Enabled";
            this.rdoAngEnabled.UseVisualStyleBackColor = true;
            this.rdoAngEnabled.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoAngEnabled.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(38, 242);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(105, 21);
            this.lblAngle.TabIndex = 26;
            this.lblAngle.Text = "Angle Option:";
            // 
            // rdoVbrtOff
            // 
            this.rdoVbrtOff.AutoCheck = false;
            this.rdoVbrtOff.AutoSize = true;
            this.rdoVbrtOff.Location = new System.Drawing.Point(825, 191);
            this.rdoVbrtOff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoVbrtOff.Name = "rdoVbrtOff";
            this.rdoVbrtOff.Size = new System.Drawing.Size(50, 25);
            this.rdoVbrtOff.TabIndex = 25;
            this.rdoVbrtOff.TabStop = true;
            this.rdoVbrtOff.Text = "Off";
            this.rdoVbrtOff.UseVisualStyleBackColor = true;
            this.rdoVbrtOff.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoVbrtOff.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoVbrtLow
            // 
            this.rdoVbrtLow.AutoCheck = false;
            this.rdoVbrtLow.AutoSize = true;
            this.rdoVbrtLow.Location = new System.Drawing.Point(675, 191);
            this.rdoVbrtLow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoVbrtLow.Name = "rdoVbrtLow";
            this.rdoVbrtLow.Size = new System.Drawing.Size(57, 25);
            this.rdoVbrtLow.TabIndex = 24;
            this.rdoVbrtLow.TabStop = true;
            this.rdoVbrtLow.Text = "Low";
            this.rdoVbrtLow.UseVisualStyleBackColor = true;
            this.rdoVbrtLow.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoVbrtLow.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoVbrtMid
            // 
            this.rdoVbrtMid.AutoCheck = false;
            this.rdoVbrtMid.AutoSize = true;
            this.rdoVbrtMid.Location = new System.Drawing.Point(525, 191);
            this.rdoVbrtMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoVbrtMid.Name = "rdoVbrtMid";
            this.rdoVbrtMid.Size = new System.Drawing.Size(55, 25);
            this.rdoVbrtMid.TabIndex = 23;
            this.rdoVbrtMid.TabStop = true;
            this.rdoVbrtMid.Text = "Mid";
            this.rdoVbrtMid.UseVisualStyleBackColor = true;
            this.rdoVbrtMid.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoVbrtMid.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoVbrtHigh
            // 
            this.rdoVbrtHigh.AutoCheck = false;
            this.rdoVbrtHigh.AutoSize = true;
            this.rdoVbrtHigh.Location = new System.Drawing.Point(375, 191);
            this.rdoVbrtHigh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoVbrtHigh.Name = "rdoVbrtHigh";
            this.rdoVbrtHigh.Size = new System.Drawing.Size(61, 25);
            this.rdoVbrtHigh.TabIndex = 22;
            this.rdoVbrtHigh.TabStop = true;
            this.rdoVbrtHigh.Text = "High";
            this.rdoVbrtHigh.UseVisualStyleBackColor = true;
            this.rdoVbrtHigh.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoVbrtHigh.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoBeepOff
            // 
            this.rdoBeepOff.AutoCheck = false;
            this.rdoBeepOff.AutoSize = true;
            this.rdoBeepOff.Location = new System.Drawing.Point(825, 143);
            this.rdoBeepOff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBeepOff.Name = "rdoBeepOff";
            this.rdoBeepOff.Size = new System.Drawing.Size(50, 25);
            this.rdoBeepOff.TabIndex = 21;
            this.rdoBeepOff.TabStop = true;
            this.rdoBeepOff.Text = "Off";
            this.rdoBeepOff.UseVisualStyleBackColor = true;
            this.rdoBeepOff.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoBeepOff.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoBeepLow
            // 
            this.rdoBeepLow.AutoCheck = false;
            this.rdoBeepLow.AutoSize = true;
            this.rdoBeepLow.Location = new System.Drawing.Point(675, 143);
            this.rdoBeepLow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBeepLow.Name = "rdoBeepLow";
            this.rdoBeepLow.Size = new System.Drawing.Size(57, 25);
            this.rdoBeepLow.TabIndex = 20;
            this.rdoBeepLow.TabStop = true;
            this.rdoBeepLow.Text = "Low";
            this.rdoBeepLow.UseVisualStyleBackColor = true;
            this.rdoBeepLow.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoBeepLow.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoBeepMid
            // 
            this.rdoBeepMid.AutoCheck = false;
            this.rdoBeepMid.AutoSize = true;
            this.rdoBeepMid.Location = new System.Drawing.Point(525, 143);
            this.rdoBeepMid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBeepMid.Name = "rdoBeepMid";
            this.rdoBeepMid.Size = new System.Drawing.Size(55, 25);
            this.rdoBeepMid.TabIndex = 19;
            this.rdoBeepMid.TabStop = true;
            this.rdoBeepMid.Text = "Mid";
            this.rdoBeepMid.UseVisualStyleBackColor = true;
            this.rdoBeepMid.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoBeepMid.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // rdoBeepHigh
            // 
            this.rdoBeepHigh.AutoCheck = false;
            this.rdoBeepHigh.AutoSize = true;
            this.rdoBeepHigh.Location = new System.Drawing.Point(375, 143);
            this.rdoBeepHigh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBeepHigh.Name = "rdoBeepHigh";
            this.rdoBeepHigh.Size = new System.Drawing.Size(61, 25);
            this.rdoBeepHigh.TabIndex = 18;
            this.rdoBeepHigh.TabStop = true;
            this.rdoBeepHigh.Text = "High";
            this.rdoBeepHigh.UseVisualStyleBackColor = true;
            this.rdoBeepHigh.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            this.rdoBeepHigh.Click += new System.EventHandler(this.rdoGroup_Click);
            // 
            // lblVibrate
            // 
            this.lblVibrate.AutoSize = true;
            this.lblVibrate.Location = new System.Drawing.Point(221, 193);
            this.lblVibrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVibrate.Name = "lblVibrate";
            this.lblVibrate.Size = new System.Drawing.Size(60, 21);
            this.lblVibrate.TabIndex = 17;
            this.lblVibrate.Text = "Vibrate";
            // 
            // lblBeep
            // 
            this.lblBeep.AutoSize = true;
            this.lblBeep.Location = new System.Drawing.Point(221, 145);
            this.lblBeep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBeep.Name = "lblBeep";
            this.lblBeep.Size = new System.Drawing.Size(44, 21);
            this.lblBeep.TabIndex = 15;
            this.lblBeep.Text = "Beep";
            // 
            // lblAlertMethod
            // 
            this.lblAlertMethod.AutoSize = true;
            this.lblAlertMethod.Location = new System.Drawing.Point(38, 145);
            this.lblAlertMethod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAlertMethod.Name = "lblAlertMethod";
            this.lblAlertMethod.Size = new System.Drawing.Size(104, 21);
            this.lblAlertMethod.TabIndex = 14;
            this.lblAlertMethod.Text = "Alert Method:";
            // 
            // lblSelectHead
            // 
            this.lblSelectHead.AutoSize = true;
            this.lblSelectHead.Location = new System.Drawing.Point(38, 97);
            this.lblSelectHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectHead.Name = "lblSelectHead";
            this.lblSelectHead.Size = new System.Drawing.Size(94, 21);
            this.lblSelectHead.TabIndex = 13;
            this.lblSelectHead.Text = "Select Head:";
            // 
            // txtMethodRecord
            // 
            this.txtMethodRecord.Location = new System.Drawing.Point(491, 46);
            this.txtMethodRecord.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMethodRecord.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtMethodRecord.Name = "txtMethodRecord";
            this.txtMethodRecord.Size = new System.Drawing.Size(60, 29);
            this.txtMethodRecord.TabIndex = 12;
            this.txtMethodRecord.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // lblRecordMethod2
            // 
            this.lblRecordMethod2.AutoSize = true;
            this.lblRecordMethod2.Location = new System.Drawing.Point(559, 48);
            this.lblRecordMethod2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecordMethod2.Name = "lblRecordMethod2";
            this.lblRecordMethod2.Size = new System.Drawing.Size(296, 21);
            this.lblRecordMethod2.TabIndex = 6;
            this.lblRecordMethod2.Text = "seconds. Choose 0 to disable auto record.";
            // 
            // lblRecordMethod1
            // 
            this.lblRecordMethod1.AutoSize = true;
            this.lblRecordMethod1.Location = new System.Drawing.Point(221, 48);
            this.lblRecordMethod1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecordMethod1.Name = "lblRecordMethod1";
            this.lblRecordMethod1.Size = new System.Drawing.Size(263, 21);
            this.lblRecordMethod1.TabIndex = 5;
            this.lblRecordMethod1.Text = "Munually record or auto record after";
            // 
            // lblRecordMethod
            // 
            this.lblRecordMethod.AutoSize = true;
            this.lblRecordMethod.Location = new System.Drawing.Point(38, 48);
            this.lblRecordMethod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecordMethod.Name = "lblRecordMethod";
            this.lblRecordMethod.Size = new System.Drawing.Size(120, 21);
            this.lblRecordMethod.TabIndex = 4;
            this.lblRecordMethod.Text = "Record Method:";
            // 
            // gbMisc
            // 
            this.gbMisc.Controls.Add(this.btnAboutMe);
            this.gbMisc.Controls.Add(this.lblAboutMe);
            this.gbMisc.Controls.Add(this.btnUsuageSummary);
            this.gbMisc.Controls.Add(this.lblUsuageSummary);
            this.gbMisc.Controls.Add(this.btnFactoryDefault);
            this.gbMisc.Controls.Add(this.lblFactoryDefaut);
            this.gbMisc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMisc.Location = new System.Drawing.Point(19, 1119);
            this.gbMisc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbMisc.Name = "gbMisc";
            this.gbMisc.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbMisc.Size = new System.Drawing.Size(1020, 194);
            this.gbMisc.TabIndex = 4;
            this.gbMisc.TabStop = false;
            this.gbMisc.Text = "Misc";
            // 
            // btnAboutMe
            // 
            this.btnAboutMe.AutoSize = true;
            this.btnAboutMe.Enabled = false;
            this.btnAboutMe.Location = new System.Drawing.Point(221, 145);
            this.btnAboutMe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnAboutMe.Name = "btnAboutMe";
            this.btnAboutMe.Size = new System.Drawing.Size(178, 21);
            this.btnAboutMe.TabIndex = 21;
            this.btnAboutMe.TabStop = true;
            this.btnAboutMe.Text = "Turn to Infomation page";
            // 
            // lblAboutMe
            // 
            this.lblAboutMe.AutoSize = true;
            this.lblAboutMe.Location = new System.Drawing.Point(38, 145);
            this.lblAboutMe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAboutMe.Name = "lblAboutMe";
            this.lblAboutMe.Size = new System.Drawing.Size(81, 21);
            this.lblAboutMe.TabIndex = 20;
            this.lblAboutMe.Text = "About Me:";
            // 
            // btnUsuageSummary
            // 
            this.btnUsuageSummary.AutoSize = true;
            this.btnUsuageSummary.Enabled = false;
            this.btnUsuageSummary.Location = new System.Drawing.Point(221, 97);
            this.btnUsuageSummary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnUsuageSummary.Name = "btnUsuageSummary";
            this.btnUsuageSummary.Size = new System.Drawing.Size(178, 21);
            this.btnUsuageSummary.TabIndex = 19;
            this.btnUsuageSummary.TabStop = true;
            this.btnUsuageSummary.Text = "Turn to Infomation page";
            // 
            // lblUsuageSummary
            // 
            this.lblUsuageSummary.AutoSize = true;
            this.lblUsuageSummary.Location = new System.Drawing.Point(38, 97);
            this.lblUsuageSummary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUsuageSummary.Name = "lblUsuageSummary";
            this.lblUsuageSummary.Size = new System.Drawing.Size(137, 21);
            this.lblUsuageSummary.TabIndex = 18;
            this.lblUsuageSummary.Text = "Usuage Summary:";
            // 
            // btnFactoryDefault
            // 
            this.btnFactoryDefault.AutoSize = true;
            this.btnFactoryDefault.Location = new System.Drawing.Point(221, 48);
            this.btnFactoryDefault.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnFactoryDefault.Name = "btnFactoryDefault";
            this.btnFactoryDefault.Size = new System.Drawing.Size(170, 21);
            this.btnFactoryDefault.TabIndex = 17;
            this.btnFactoryDefault.TabStop = true;
            this.btnFactoryDefault.Text = "Reset to factory default";
            this.btnFactoryDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnFactoryDefault_LinkClicked);
            // 
            // lblFactoryDefaut
            // 
            this.lblFactoryDefaut.AutoSize = true;
            this.lblFactoryDefaut.Location = new System.Drawing.Point(38, 48);
            this.lblFactoryDefaut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFactoryDefaut.Name = "lblFactoryDefaut";
            this.lblFactoryDefaut.Size = new System.Drawing.Size(117, 21);
            this.lblFactoryDefaut.TabIndex = 5;
            this.lblFactoryDefaut.Text = "Factory Default:";
            // 
            // gbCalibrate
            // 
            this.gbCalibrate.Controls.Add(this.linkLabel10);
            this.gbCalibrate.Controls.Add(this.linkLabel9);
            this.gbCalibrate.Controls.Add(this.btnCalbRemind);
            this.gbCalibrate.Controls.Add(this.lblCalibrateAngel);
            this.gbCalibrate.Controls.Add(this.lblCalibrateTorque);
            this.gbCalibrate.Controls.Add(this.lblCalibrateRemind);
            this.gbCalibrate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCalibrate.Location = new System.Drawing.Point(19, 1323);
            this.gbCalibrate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbCalibrate.Name = "gbCalibrate";
            this.gbCalibrate.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbCalibrate.Size = new System.Drawing.Size(1020, 194);
            this.gbCalibrate.TabIndex = 5;
            this.gbCalibrate.TabStop = false;
            this.gbCalibrate.Text = "Calibrate";
            // 
            // linkLabel10
            // 
            this.linkLabel10.AutoSize = true;
            this.linkLabel10.Enabled = false;
            this.linkLabel10.Location = new System.Drawing.Point(221, 145);
            this.linkLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel10.Name = "linkLabel10";
            this.linkLabel10.Size = new System.Drawing.Size(164, 21);
            this.linkLabel10.TabIndex = 28;
            this.linkLabel10.TabStop = true;
            this.linkLabel10.Text = "Turn to Calibrate page";
            // 
            // linkLabel9
            // 
            this.linkLabel9.AutoSize = true;
            this.linkLabel9.Enabled = false;
            this.linkLabel9.Location = new System.Drawing.Point(221, 97);
            this.linkLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel9.Name = "linkLabel9";
            this.linkLabel9.Size = new System.Drawing.Size(164, 21);
            this.linkLabel9.TabIndex = 27;
            this.linkLabel9.TabStop = true;
            this.linkLabel9.Text = "Turn to Calibrate page";
            // 
            // btnCalbRemind
            // 
            this.btnCalbRemind.AutoSize = true;
            this.btnCalbRemind.Enabled = false;
            this.btnCalbRemind.Location = new System.Drawing.Point(221, 48);
            this.btnCalbRemind.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnCalbRemind.Name = "btnCalbRemind";
            this.btnCalbRemind.Size = new System.Drawing.Size(164, 21);
            this.btnCalbRemind.TabIndex = 26;
            this.btnCalbRemind.TabStop = true;
            this.btnCalbRemind.Text = "Turn to Calibrate page";
            // 
            // lblCalibrateAngel
            // 
            this.lblCalibrateAngel.AutoSize = true;
            this.lblCalibrateAngel.Location = new System.Drawing.Point(38, 145);
            this.lblCalibrateAngel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCalibrateAngel.Name = "lblCalibrateAngel";
            this.lblCalibrateAngel.Size = new System.Drawing.Size(119, 21);
            this.lblCalibrateAngel.TabIndex = 25;
            this.lblCalibrateAngel.Text = "Calibrate Angel:";
            // 
            // lblCalibrateTorque
            // 
            this.lblCalibrateTorque.AutoSize = true;
            this.lblCalibrateTorque.Location = new System.Drawing.Point(38, 97);
            this.lblCalibrateTorque.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCalibrateTorque.Name = "lblCalibrateTorque";
            this.lblCalibrateTorque.Size = new System.Drawing.Size(126, 21);
            this.lblCalibrateTorque.TabIndex = 24;
            this.lblCalibrateTorque.Text = "Calibrate Torque:";
            // 
            // lblCalibrateRemind
            // 
            this.lblCalibrateRemind.AutoSize = true;
            this.lblCalibrateRemind.Location = new System.Drawing.Point(38, 48);
            this.lblCalibrateRemind.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCalibrateRemind.Name = "lblCalibrateRemind";
            this.lblCalibrateRemind.Size = new System.Drawing.Size(133, 21);
            this.lblCalibrateRemind.TabIndex = 23;
            this.lblCalibrateRemind.Text = "Calibrate Remind:";
            // 
            // pnlBlank
            // 
            this.pnlBlank.Location = new System.Drawing.Point(19, 1527);
            this.pnlBlank.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBlank.Name = "pnlBlank";
            this.pnlBlank.Size = new System.Drawing.Size(1020, 162);
            this.pnlBlank.TabIndex = 6;
            // 
            // SettingViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSetting);
            this.Controls.Add(this.stpSetting);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SettingViewer";
            this.Size = new System.Drawing.Size(1200, 969);
            this.Load += new System.EventHandler(this.SettingViewer_Load);
            this.Resize += new System.EventHandler(this.SettingViewer_Resize);
            this.stpSetting.ResumeLayout(false);
            this.stpSetting.PerformLayout();
            this.pnlSetting.ResumeLayout(false);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarget)).EndInit();
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrightness)).EndInit();
            this.gbSystem.ResumeLayout(false);
            this.gbSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoOffTime)).EndInit();
            this.gbOperate.ResumeLayout(false);
            this.gbOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMethodRecord)).EndInit();
            this.gbMisc.ResumeLayout(false);
            this.gbMisc.PerformLayout();
            this.gbCalibrate.ResumeLayout(false);
            this.gbCalibrate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip stpSetting;
        private System.Windows.Forms.ToolStripButton btnDisplay;
        private System.Windows.Forms.ToolStripButton btnSystem;
        private System.Windows.Forms.ToolStripButton btnOperate;
        private System.Windows.Forms.ToolStripButton btnMisc;
        private System.Windows.Forms.ToolStripButton btnMode;
        private System.Windows.Forms.ToolStripButton btnCalb;
        private System.Windows.Forms.FlowLayoutPanel pnlSetting;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.GroupBox gbSystem;
        private System.Windows.Forms.GroupBox gbOperate;
        private System.Windows.Forms.GroupBox gbMisc;
        private System.Windows.Forms.GroupBox gbCalibrate;
        private System.Windows.Forms.Label lblSimpMode;
        private System.Windows.Forms.Label lblProdMode;
        private System.Windows.Forms.RadioButton rdoProdMode;
        private System.Windows.Forms.RadioButton rdoSimpMode;
        private System.Windows.Forms.Label lblModeOption;
        private System.Windows.Forms.Label lblHistoryData;
        private System.Windows.Forms.RadioButton rdoSimpNm;
        private System.Windows.Forms.Label lblSimpUnit;
        private System.Windows.Forms.RadioButton rdoTarget;
        private System.Windows.Forms.RadioButton rdoTrace;
        private System.Windows.Forms.RadioButton rdoPeak;
        private System.Windows.Forms.RadioButton rdoSimpKgfM;
        private System.Windows.Forms.RadioButton rdoSimpKgfCm;
        private System.Windows.Forms.RadioButton rdoSimpLbfFt;
        private System.Windows.Forms.RadioButton rdoSimpLbfIn;
        private System.Windows.Forms.LinkLabel btnHisData;
        private System.Windows.Forms.LinkLabel btnProdMode;
        private System.Windows.Forms.RadioButton rdoReverse;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.Label lblReverseDisplay;
        private System.Windows.Forms.RadioButton rdoCn;
        private System.Windows.Forms.RadioButton rdoEn;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblBrightnessPercent;
        private System.Windows.Forms.NumericUpDown txtBrightness;
        private System.Windows.Forms.Label lblBrightness;
        private System.Windows.Forms.RadioButton rdoSimplified;
        private System.Windows.Forms.RadioButton rdoFull;
        private System.Windows.Forms.Label lblContentDisplay;
        private System.Windows.Forms.Label lblAutoOffTimeMin;
        private System.Windows.Forms.NumericUpDown txtAutoOffTime;
        private System.Windows.Forms.Label lblAutoOffTime;
        private System.Windows.Forms.DateTimePicker dtpDatetime;
        private System.Windows.Forms.RadioButton rdoManual;
        private System.Windows.Forms.RadioButton rdoAutotime;
        private System.Windows.Forms.Label lblDatetime;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.LinkLabel btnPwd;
        private System.Windows.Forms.NumericUpDown txtMethodRecord;
        private System.Windows.Forms.Label lblRecordMethod2;
        private System.Windows.Forms.Label lblRecordMethod1;
        private System.Windows.Forms.Label lblSelectHead;
        private System.Windows.Forms.Label lblRecordMethod;
        private System.Windows.Forms.Label lblVibrate;
        private System.Windows.Forms.Label lblBeep;
        private System.Windows.Forms.Label lblAlertMethod;
        private System.Windows.Forms.RadioButton rdoVbrtOff;
        private System.Windows.Forms.RadioButton rdoVbrtLow;
        private System.Windows.Forms.RadioButton rdoVbrtMid;
        private System.Windows.Forms.RadioButton rdoVbrtHigh;
        private System.Windows.Forms.RadioButton rdoBeepOff;
        private System.Windows.Forms.RadioButton rdoBeepLow;
        private System.Windows.Forms.RadioButton rdoBeepMid;
        private System.Windows.Forms.RadioButton rdoBeepHigh;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.RadioButton rdoAngDisabled;
        private System.Windows.Forms.RadioButton rdoAngEnabled;
        private System.Windows.Forms.Label lblFactoryDefaut;
        private System.Windows.Forms.LinkLabel btnAboutMe;
        private System.Windows.Forms.Label lblAboutMe;
        private System.Windows.Forms.LinkLabel btnUsuageSummary;
        private System.Windows.Forms.Label lblUsuageSummary;
        private System.Windows.Forms.LinkLabel btnFactoryDefault;
        private System.Windows.Forms.Label lblCalibrateAngel;
        private System.Windows.Forms.Label lblCalibrateTorque;
        private System.Windows.Forms.Label lblCalibrateRemind;
        private System.Windows.Forms.LinkLabel linkLabel10;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.LinkLabel btnCalbRemind;
        private System.Windows.Forms.Panel pnlBlank;
        private System.Windows.Forms.Label lblTarget2;
        private System.Windows.Forms.Label lblTarget1;
        private System.Windows.Forms.NumericUpDown txtTarget;
        private System.Windows.Forms.RadioButton rdoProdKgfM;
        private System.Windows.Forms.RadioButton rdoProdKgfCm;
        private System.Windows.Forms.RadioButton rdoProdLbfFt;
        private System.Windows.Forms.RadioButton rdoProdLbfIn;
        private System.Windows.Forms.RadioButton rdoProdNm;
        private System.Windows.Forms.Label lblProdUnit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnApply;
        private System.Windows.Forms.ToolStripButton btnReset;
        private System.Windows.Forms.ToolStripButton btnDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button btnSetDatetime;
    }
}
