namespace ETWDMS.View.Forms
{
    partial class FrmPreset
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreset));
            this.lblScrewNum = new System.Windows.Forms.Label();
            this.txtScrew = new System.Windows.Forms.NumericUpDown();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rdoTorqAng = new System.Windows.Forms.RadioButton();
            this.rdoAngle = new System.Windows.Forms.RadioButton();
            this.rdoTorque = new System.Windows.Forms.RadioButton();
            this.gbTorque = new System.Windows.Forms.GroupBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.rdoUnitKgfM = new System.Windows.Forms.RadioButton();
            this.rdoUnitKgfCm = new System.Windows.Forms.RadioButton();
            this.rdoUnitLbfFt = new System.Windows.Forms.RadioButton();
            this.rdoUnitLbfIn = new System.Windows.Forms.RadioButton();
            this.lblUnit = new System.Windows.Forms.Label();
            this.rdoUnitNm = new System.Windows.Forms.RadioButton();
            this.txtTorqUSL = new System.Windows.Forms.NumericUpDown();
            this.lblTorqUSL = new System.Windows.Forms.Label();
            this.txtTorqLSL = new System.Windows.Forms.NumericUpDown();
            this.lblTorqLSL = new System.Windows.Forms.Label();
            this.gbangle = new System.Windows.Forms.GroupBox();
            this.txtAngUSL = new System.Windows.Forms.NumericUpDown();
            this.lblAngUSL = new System.Windows.Forms.Label();
            this.txtAngLSL = new System.Windows.Forms.NumericUpDown();
            this.lblAngLSL = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblIndex = new System.Windows.Forms.Label();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.gbDirection = new System.Windows.Forms.GroupBox();
            this.rdoCCW = new System.Windows.Forms.RadioButton();
            this.rdoCW = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtScrew)).BeginInit();
            this.gbMode.SuspendLayout();
            this.gbTorque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTorqUSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTorqLSL)).BeginInit();
            this.gbangle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngUSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngLSL)).BeginInit();
            this.gbDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScrewNum
            // 
            this.lblScrewNum.AutoSize = true;
            this.lblScrewNum.Location = new System.Drawing.Point(15, 60);
            this.lblScrewNum.Name = "lblScrewNum";
            this.lblScrewNum.Size = new System.Drawing.Size(55, 13);
            this.lblScrewNum.TabIndex = 0;
            this.lblScrewNum.Text = "#Of jobs:";
            // 
            // txtScrew
            // 
            this.txtScrew.Location = new System.Drawing.Point(86, 58);
            this.txtScrew.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtScrew.Name = "txtScrew";
            this.txtScrew.Size = new System.Drawing.Size(90, 22);
            this.txtScrew.TabIndex = 0;
            this.txtScrew.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rdoTorqAng);
            this.gbMode.Controls.Add(this.rdoAngle);
            this.gbMode.Controls.Add(this.rdoTorque);
            this.gbMode.Location = new System.Drawing.Point(12, 86);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(440, 63);
            this.gbMode.TabIndex = 2;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // rdoTorqAng
            // 
            this.rdoTorqAng.AutoSize = true;
            this.rdoTorqAng.Location = new System.Drawing.Point(307, 25);
            this.rdoTorqAng.Name = "rdoTorqAng";
            this.rdoTorqAng.Size = new System.Drawing.Size(105, 17);
            this.rdoTorqAng.TabIndex = 2;
            this.rdoTorqAng.Text = "Torque + Angle";
            this.rdoTorqAng.UseVisualStyleBackColor = true;
            this.rdoTorqAng.CheckedChanged += new System.EventHandler(this.rdoMode_CheckedChanged);
            // 
            // rdoAngle
            // 
            this.rdoAngle.AutoSize = true;
            this.rdoAngle.Location = new System.Drawing.Point(167, 25);
            this.rdoAngle.Name = "rdoAngle";
            this.rdoAngle.Size = new System.Drawing.Size(55, 17);
            this.rdoAngle.TabIndex = 1;
            this.rdoAngle.Text = "Angle";
            this.rdoAngle.UseVisualStyleBackColor = true;
            this.rdoAngle.CheckedChanged += new System.EventHandler(this.rdoMode_CheckedChanged);
            // 
            // rdoTorque
            // 
            this.rdoTorque.AutoSize = true;
            this.rdoTorque.Checked = true;
            this.rdoTorque.Location = new System.Drawing.Point(25, 25);
            this.rdoTorque.Name = "rdoTorque";
            this.rdoTorque.Size = new System.Drawing.Size(61, 17);
            this.rdoTorque.TabIndex = 0;
            this.rdoTorque.TabStop = true;
            this.rdoTorque.Text = "Torque";
            this.rdoTorque.UseVisualStyleBackColor = true;
            this.rdoTorque.CheckedChanged += new System.EventHandler(this.rdoMode_CheckedChanged);
            // 
            // gbTorque
            // 
            this.gbTorque.Controls.Add(this.lblNotice);
            this.gbTorque.Controls.Add(this.rdoUnitKgfM);
            this.gbTorque.Controls.Add(this.rdoUnitKgfCm);
            this.gbTorque.Controls.Add(this.rdoUnitLbfFt);
            this.gbTorque.Controls.Add(this.rdoUnitLbfIn);
            this.gbTorque.Controls.Add(this.lblUnit);
            this.gbTorque.Controls.Add(this.rdoUnitNm);
            this.gbTorque.Controls.Add(this.txtTorqUSL);
            this.gbTorque.Controls.Add(this.lblTorqUSL);
            this.gbTorque.Controls.Add(this.txtTorqLSL);
            this.gbTorque.Controls.Add(this.lblTorqLSL);
            this.gbTorque.Location = new System.Drawing.Point(12, 155);
            this.gbTorque.Name = "gbTorque";
            this.gbTorque.Size = new System.Drawing.Size(440, 130);
            this.gbTorque.TabIndex = 3;
            this.gbTorque.TabStop = false;
            this.gbTorque.Text = "Torque";
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNotice.Location = new System.Drawing.Point(15, 100);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(407, 13);
            this.lblNotice.TabIndex = 7;
            this.lblNotice.Text = "notice: The torque unit set here will be automatically converted to ETW's unit.";
            // 
            // rdoUnitKgfM
            // 
            this.rdoUnitKgfM.AutoSize = true;
            this.rdoUnitKgfM.Location = new System.Drawing.Point(351, 23);
            this.rdoUnitKgfM.Name = "rdoUnitKgfM";
            this.rdoUnitKgfM.Size = new System.Drawing.Size(54, 17);
            this.rdoUnitKgfM.TabIndex = 4;
            this.rdoUnitKgfM.Text = "kgf.m";
            this.rdoUnitKgfM.UseVisualStyleBackColor = true;
            this.rdoUnitKgfM.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnitKgfCm
            // 
            this.rdoUnitKgfCm.AutoSize = true;
            this.rdoUnitKgfCm.Location = new System.Drawing.Point(285, 23);
            this.rdoUnitKgfCm.Name = "rdoUnitKgfCm";
            this.rdoUnitKgfCm.Size = new System.Drawing.Size(59, 17);
            this.rdoUnitKgfCm.TabIndex = 3;
            this.rdoUnitKgfCm.Text = "kgf.cm";
            this.rdoUnitKgfCm.UseVisualStyleBackColor = true;
            this.rdoUnitKgfCm.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnitLbfFt
            // 
            this.rdoUnitLbfFt.AutoSize = true;
            this.rdoUnitLbfFt.Location = new System.Drawing.Point(218, 23);
            this.rdoUnitLbfFt.Name = "rdoUnitLbfFt";
            this.rdoUnitLbfFt.Size = new System.Drawing.Size(50, 17);
            this.rdoUnitLbfFt.TabIndex = 2;
            this.rdoUnitLbfFt.Text = "lbf.ft";
            this.rdoUnitLbfFt.UseVisualStyleBackColor = true;
            this.rdoUnitLbfFt.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnitLbfIn
            // 
            this.rdoUnitLbfIn.AutoSize = true;
            this.rdoUnitLbfIn.Location = new System.Drawing.Point(151, 23);
            this.rdoUnitLbfIn.Name = "rdoUnitLbfIn";
            this.rdoUnitLbfIn.Size = new System.Drawing.Size(52, 17);
            this.rdoUnitLbfIn.TabIndex = 1;
            this.rdoUnitLbfIn.Text = "lbf.in";
            this.rdoUnitLbfIn.UseVisualStyleBackColor = true;
            this.rdoUnitLbfIn.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(15, 25);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 13);
            this.lblUnit.TabIndex = 6;
            this.lblUnit.Text = "Unit";
            // 
            // rdoUnitNm
            // 
            this.rdoUnitNm.AutoSize = true;
            this.rdoUnitNm.Checked = true;
            this.rdoUnitNm.Location = new System.Drawing.Point(84, 23);
            this.rdoUnitNm.Name = "rdoUnitNm";
            this.rdoUnitNm.Size = new System.Drawing.Size(45, 17);
            this.rdoUnitNm.TabIndex = 0;
            this.rdoUnitNm.TabStop = true;
            this.rdoUnitNm.Text = "N.m";
            this.rdoUnitNm.UseVisualStyleBackColor = true;
            this.rdoUnitNm.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // txtTorqUSL
            // 
            this.txtTorqUSL.DecimalPlaces = 4;
            this.txtTorqUSL.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.txtTorqUSL.Location = new System.Drawing.Point(312, 60);
            this.txtTorqUSL.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtTorqUSL.Name = "txtTorqUSL";
            this.txtTorqUSL.Size = new System.Drawing.Size(100, 22);
            this.txtTorqUSL.TabIndex = 6;
            this.txtTorqUSL.ValueChanged += new System.EventHandler(this.txtTorque_ValueChanged);
            // 
            // lblTorqUSL
            // 
            this.lblTorqUSL.AutoSize = true;
            this.lblTorqUSL.Location = new System.Drawing.Point(223, 62);
            this.lblTorqUSL.Name = "lblTorqUSL";
            this.lblTorqUSL.Size = new System.Drawing.Size(86, 13);
            this.lblTorqUSL.TabIndex = 3;
            this.lblTorqUSL.Text = "High spec limit:";
            // 
            // txtTorqLSL
            // 
            this.txtTorqLSL.DecimalPlaces = 4;
            this.txtTorqLSL.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.txtTorqLSL.Location = new System.Drawing.Point(100, 60);
            this.txtTorqLSL.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtTorqLSL.Name = "txtTorqLSL";
            this.txtTorqLSL.Size = new System.Drawing.Size(100, 22);
            this.txtTorqLSL.TabIndex = 5;
            this.txtTorqLSL.ValueChanged += new System.EventHandler(this.txtTorque_ValueChanged);
            // 
            // lblTorqLSL
            // 
            this.lblTorqLSL.AutoSize = true;
            this.lblTorqLSL.Location = new System.Drawing.Point(15, 62);
            this.lblTorqLSL.Name = "lblTorqLSL";
            this.lblTorqLSL.Size = new System.Drawing.Size(82, 13);
            this.lblTorqLSL.TabIndex = 0;
            this.lblTorqLSL.Text = "Low spec limit:";
            // 
            // gbangle
            // 
            this.gbangle.Controls.Add(this.txtAngUSL);
            this.gbangle.Controls.Add(this.lblAngUSL);
            this.gbangle.Controls.Add(this.txtAngLSL);
            this.gbangle.Controls.Add(this.lblAngLSL);
            this.gbangle.Location = new System.Drawing.Point(11, 291);
            this.gbangle.Name = "gbangle";
            this.gbangle.Size = new System.Drawing.Size(440, 64);
            this.gbangle.TabIndex = 4;
            this.gbangle.TabStop = false;
            this.gbangle.Text = "Angle";
            // 
            // txtAngUSL
            // 
            this.txtAngUSL.DecimalPlaces = 1;
            this.txtAngUSL.Enabled = false;
            this.txtAngUSL.Location = new System.Drawing.Point(313, 23);
            this.txtAngUSL.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtAngUSL.Name = "txtAngUSL";
            this.txtAngUSL.Size = new System.Drawing.Size(100, 22);
            this.txtAngUSL.TabIndex = 1;
            this.txtAngUSL.ValueChanged += new System.EventHandler(this.txtAngle_ValueChanged);
            // 
            // lblAngUSL
            // 
            this.lblAngUSL.AutoSize = true;
            this.lblAngUSL.Location = new System.Drawing.Point(224, 25);
            this.lblAngUSL.Name = "lblAngUSL";
            this.lblAngUSL.Size = new System.Drawing.Size(86, 13);
            this.lblAngUSL.TabIndex = 5;
            this.lblAngUSL.Text = "High spec limit:";
            // 
            // txtAngLSL
            // 
            this.txtAngLSL.DecimalPlaces = 1;
            this.txtAngLSL.Enabled = false;
            this.txtAngLSL.Location = new System.Drawing.Point(100, 23);
            this.txtAngLSL.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtAngLSL.Name = "txtAngLSL";
            this.txtAngLSL.Size = new System.Drawing.Size(100, 22);
            this.txtAngLSL.TabIndex = 0;
            this.txtAngLSL.ValueChanged += new System.EventHandler(this.txtAngle_ValueChanged);
            // 
            // lblAngLSL
            // 
            this.lblAngLSL.AutoSize = true;
            this.lblAngLSL.Location = new System.Drawing.Point(15, 25);
            this.lblAngLSL.Name = "lblAngLSL";
            this.lblAngLSL.Size = new System.Drawing.Size(82, 13);
            this.lblAngLSL.TabIndex = 3;
            this.lblAngLSL.Text = "Low spec limit:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 366);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 366);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Location = new System.Drawing.Point(15, 20);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(38, 13);
            this.lblIndex.TabIndex = 11;
            this.lblIndex.Text = "Index:";
            // 
            // txtIndex
            // 
            this.txtIndex.Enabled = false;
            this.txtIndex.Location = new System.Drawing.Point(86, 20);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(90, 22);
            this.txtIndex.TabIndex = 0;
            // 
            // gbDirection
            // 
            this.gbDirection.Controls.Add(this.rdoCCW);
            this.gbDirection.Controls.Add(this.rdoCW);
            this.gbDirection.Location = new System.Drawing.Point(182, 17);
            this.gbDirection.Name = "gbDirection";
            this.gbDirection.Size = new System.Drawing.Size(270, 63);
            this.gbDirection.TabIndex = 1;
            this.gbDirection.TabStop = false;
            this.gbDirection.Text = "Direction";
            // 
            // rdoCCW
            // 
            this.rdoCCW.AutoSize = true;
            this.rdoCCW.Location = new System.Drawing.Point(121, 25);
            this.rdoCCW.Name = "rdoCCW";
            this.rdoCCW.Size = new System.Drawing.Size(121, 17);
            this.rdoCCW.TabIndex = 1;
            this.rdoCCW.Text = "Counter Clockwise";
            this.rdoCCW.UseVisualStyleBackColor = true;
            // 
            // rdoCW
            // 
            this.rdoCW.AutoSize = true;
            this.rdoCW.Checked = true;
            this.rdoCW.Location = new System.Drawing.Point(25, 25);
            this.rdoCW.Name = "rdoCW";
            this.rdoCW.Size = new System.Drawing.Size(76, 17);
            this.rdoCW.TabIndex = 0;
            this.rdoCW.TabStop = true;
            this.rdoCW.Text = "Clockwise";
            this.rdoCW.UseVisualStyleBackColor = true;
            // 
            // FrmPreset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 401);
            this.Controls.Add(this.gbDirection);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbangle);
            this.Controls.Add(this.gbTorque);
            this.Controls.Add(this.gbMode);
            this.Controls.Add(this.txtScrew);
            this.Controls.Add(this.lblScrewNum);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPreset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preset Setting";
            this.Load += new System.EventHandler(this.FrmPreset_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtScrew)).EndInit();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbTorque.ResumeLayout(false);
            this.gbTorque.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTorqUSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTorqLSL)).EndInit();
            this.gbangle.ResumeLayout(false);
            this.gbangle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngUSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAngLSL)).EndInit();
            this.gbDirection.ResumeLayout(false);
            this.gbDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblScrewNum;
        private System.Windows.Forms.NumericUpDown txtScrew;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.GroupBox gbTorque;
        private System.Windows.Forms.GroupBox gbangle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoTorqAng;
        private System.Windows.Forms.RadioButton rdoAngle;
        private System.Windows.Forms.RadioButton rdoTorque;
        private System.Windows.Forms.NumericUpDown txtTorqUSL;
        private System.Windows.Forms.Label lblTorqUSL;
        private System.Windows.Forms.NumericUpDown txtTorqLSL;
        private System.Windows.Forms.Label lblTorqLSL;
        private System.Windows.Forms.NumericUpDown txtAngUSL;
        private System.Windows.Forms.Label lblAngUSL;
        private System.Windows.Forms.NumericUpDown txtAngLSL;
        private System.Windows.Forms.Label lblAngLSL;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.GroupBox gbDirection;
        private System.Windows.Forms.RadioButton rdoCCW;
        private System.Windows.Forms.RadioButton rdoCW;
        private System.Windows.Forms.RadioButton rdoUnitKgfM;
        private System.Windows.Forms.RadioButton rdoUnitKgfCm;
        private System.Windows.Forms.RadioButton rdoUnitLbfFt;
        private System.Windows.Forms.RadioButton rdoUnitLbfIn;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.RadioButton rdoUnitNm;
        private System.Windows.Forms.Label lblNotice;
    }
}
