using System.Windows.Forms;

namespace ETWDMS.View.Components
{
    partial class PresetViewer
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetViewer));
            this.dgvPresets = new System.Windows.Forms.DataGridView();
            this.dgvPresetColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnJobs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnTorqueLSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnTorqueUSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnTorqueUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnAngLSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPresetColumnAngUSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stpPresetTool = new System.Windows.Forms.ToolStrip();
            this.btnAddPreset = new System.Windows.Forms.ToolStripButton();
            this.btnEditPreset = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresets)).BeginInit();
            this.stpPresetTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPresets
            // 
            this.dgvPresets.AllowUserToAddRows = false;
            this.dgvPresets.AllowUserToDeleteRows = false;
            this.dgvPresets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPresets.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvPresets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPresets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvPresetColumnIndex,
            this.dgvPresetColumnJobs,
            this.dgvPresetColumnDirection,
            this.dgvPresetColumnMode,
            this.dgvPresetColumnTorqueLSL,
            this.dgvPresetColumnTorqueUSL,
            this.dgvPresetColumnTorqueUnit,
            this.dgvPresetColumnAngLSL,
            this.dgvPresetColumnAngUSL});
            this.dgvPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPresets.Location = new System.Drawing.Point(0, 31);
            this.dgvPresets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvPresets.MultiSelect = false;
            this.dgvPresets.Name = "dgvPresets";
            this.dgvPresets.ReadOnly = true;
            this.dgvPresets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPresets.Size = new System.Drawing.Size(1352, 629);
            this.dgvPresets.TabIndex = 9;
            this.dgvPresets.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPresets_CellFormatting);
            // 
            // dgvPresetColumnIndex
            // 
            this.dgvPresetColumnIndex.DataPropertyName = "Index";
            this.dgvPresetColumnIndex.FillWeight = 8F;
            this.dgvPresetColumnIndex.HeaderText = "Preset#";
            this.dgvPresetColumnIndex.Name = "dgvPresetColumnIndex";
            this.dgvPresetColumnIndex.ReadOnly = true;
            // 
            // dgvPresetColumnJobs
            // 
            this.dgvPresetColumnJobs.DataPropertyName = "NumOfJobs";
            this.dgvPresetColumnJobs.FillWeight = 8F;
            this.dgvPresetColumnJobs.HeaderText = "#Of Jobs";
            this.dgvPresetColumnJobs.Name = "dgvPresetColumnJobs";
            this.dgvPresetColumnJobs.ReadOnly = true;
            // 
            // dgvPresetColumnDirection
            // 
            this.dgvPresetColumnDirection.DataPropertyName = "Direction";
            this.dgvPresetColumnDirection.FillWeight = 8F;
            this.dgvPresetColumnDirection.HeaderText = "Direction";
            this.dgvPresetColumnDirection.Name = "dgvPresetColumnDirection";
            this.dgvPresetColumnDirection.ReadOnly = true;
            // 
            // dgvPresetColumnMode
            // 
            this.dgvPresetColumnMode.DataPropertyName = "Mode";
            this.dgvPresetColumnMode.FillWeight = 12F;
            this.dgvPresetColumnMode.HeaderText = "Mode";
            this.dgvPresetColumnMode.Name = "dgvPresetColumnMode";
            this.dgvPresetColumnMode.ReadOnly = true;
            // 
            // dgvPresetColumnTorqueLSL
            // 
            this.dgvPresetColumnTorqueLSL.DataPropertyName = "TorqueLSL";
            this.dgvPresetColumnTorqueLSL.FillWeight = 12F;
            this.dgvPresetColumnTorqueLSL.HeaderText = "TorqueLSL";
            this.dgvPresetColumnTorqueLSL.Name = "dgvPresetColumnTorqueLSL";
            this.dgvPresetColumnTorqueLSL.ReadOnly = true;
            // 
            // dgvPresetColumnTorqueUSL
            // 
            this.dgvPresetColumnTorqueUSL.DataPropertyName = "TorqueUSL";
            this.dgvPresetColumnTorqueUSL.FillWeight = 12F;
            this.dgvPresetColumnTorqueUSL.HeaderText = "TorqueUSL";
            this.dgvPresetColumnTorqueUSL.Name = "dgvPresetColumnTorqueUSL";
            this.dgvPresetColumnTorqueUSL.ReadOnly = true;
            // 
            // dgvPresetColumnTorqueUnit
            // 
            this.dgvPresetColumnTorqueUnit.FillWeight = 8F;
            this.dgvPresetColumnTorqueUnit.HeaderText = "Unit";
            this.dgvPresetColumnTorqueUnit.Name = "dgvPresetColumnTorqueUnit";
            this.dgvPresetColumnTorqueUnit.ReadOnly = true;
            // 
            // dgvPresetColumnAngLSL
            // 
            this.dgvPresetColumnAngLSL.DataPropertyName = "AngleLSL";
            this.dgvPresetColumnAngLSL.FillWeight = 12F;
            this.dgvPresetColumnAngLSL.HeaderText = "AngleLSL";
            this.dgvPresetColumnAngLSL.Name = "dgvPresetColumnAngLSL";
            this.dgvPresetColumnAngLSL.ReadOnly = true;
            // 
            // dgvPresetColumnAngUSL
            // 
            this.dgvPresetColumnAngUSL.DataPropertyName = "AngleUSL";
            this.dgvPresetColumnAngUSL.FillWeight = 12F;
            this.dgvPresetColumnAngUSL.HeaderText = "AngleUSL";
            this.dgvPresetColumnAngUSL.Name = "dgvPresetColumnAngUSL";
            this.dgvPresetColumnAngUSL.ReadOnly = true;
            // 
            // stpPresetTool
            // 
            this.stpPresetTool.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stpPresetTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPreset,
            this.btnEditPreset});
            this.stpPresetTool.Location = new System.Drawing.Point(0, 0);
            this.stpPresetTool.Name = "stpPresetTool";
            this.stpPresetTool.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.stpPresetTool.Size = new System.Drawing.Size(1352, 31);
            this.stpPresetTool.TabIndex = 8;
            this.stpPresetTool.Text = "toolStrip1";
            // 
            // btnAddPreset
            // 
            this.btnAddPreset.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPreset.Image")));
            this.btnAddPreset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddPreset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPreset.Name = "btnAddPreset";
            this.btnAddPreset.Size = new System.Drawing.Size(66, 28);
            this.btnAddPreset.Text = "Add";
            this.btnAddPreset.Click += new System.EventHandler(this.btnAddPreset_Click);
            // 
            // btnEditPreset
            // 
            this.btnEditPreset.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPreset.Image")));
            this.btnEditPreset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEditPreset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditPreset.Name = "btnEditPreset";
            this.btnEditPreset.Size = new System.Drawing.Size(64, 28);
            this.btnEditPreset.Text = "Edit";
            this.btnEditPreset.Click += new System.EventHandler(this.btnEditPreset_Click);
            // 
            // PresetViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPresets);
            this.Controls.Add(this.stpPresetTool);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PresetViewer";
            this.Size = new System.Drawing.Size(1352, 660);
            this.Load += new System.EventHandler(this.PresetViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresets)).EndInit();
            this.stpPresetTool.ResumeLayout(false);
            this.stpPresetTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPresets;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnJobs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnTorqueLSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnTorqueUSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnTorqueUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnAngLSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPresetColumnAngUSL;
        private System.Windows.Forms.ToolStrip stpPresetTool;
        private System.Windows.Forms.ToolStripButton btnAddPreset;
        private System.Windows.Forms.ToolStripButton btnEditPreset;
    }
}
