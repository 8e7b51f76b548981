using ValreRa.Libs.Libs.Common;
using ETWDMS.Constant;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ETWDMS.View;
using ETWDMS.Core;

namespace ETWDMS.View.Components
{
    partial class RecordViewer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordViewer));
            this.dgvRecords = new System.Windows.Forms.DataGridView();
            this.dgvWorkRecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnDatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnWorkPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnRepair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnTorqueLSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnTorqueUSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnTorque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnTorqueUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnAngLSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnAngUSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnangle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWorkRecordColumnAngToqResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stpRecordTool = new System.Windows.Forms.ToolStrip();
            this.btnAll = new System.Windows.Forms.ToolStripButton();
            this.btnSimp = new System.Windows.Forms.ToolStripButton();
            this.btnProd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSyncNew = new System.Windows.Forms.ToolStripButton();
            this.btnSyncAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDesc = new System.Windows.Forms.ToolStripButton();
            this.btnMarking = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRecordExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReloadRecord = new System.Windows.Forms.ToolStripButton();
            this.ImgsMode = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).BeginInit();
            this.stpRecordTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRecords
            // 
            this.dgvRecords.AllowUserToOrderColumns = true;
            this.dgvRecords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRecords.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvWorkRecordID,
            this.dgvWorkRecordIndex,
            this.dgvWorkRecordColumnDatetime,
            this.dgvWorkRecordColumnMode,
            this.dgvWorkRecordColumnSet,
            this.dgvWorkRecordColumnWorkPosition,
            this.dgvWorkRecordColumnOrder,
            this.dgvWorkRecordColumnRepair,
            this.dgvWorkRecordColumnTorqueLSL,
            this.dgvWorkRecordColumnTorqueUSL,
            this.dgvWorkRecordColumnTorque,
            this.dgvWorkRecordColumnTorqueUnit,
            this.dgvWorkRecordColumnAngLSL,
            this.dgvWorkRecordColumnAngUSL,
            this.dgvWorkRecordColumnangle,
            this.dgvWorkRecordColumnAngToqResult});
            this.dgvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecords.Location = new System.Drawing.Point(0, 31);
            this.dgvRecords.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvRecords.MultiSelect = false;
            this.dgvRecords.Name = "dgvRecords";
            this.dgvRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecords.Size = new System.Drawing.Size(2049, 1210);
            this.dgvRecords.TabIndex = 9;
            this.dgvRecords.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvRecords_CellFormatting);
            this.dgvRecords.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvRecords_RowPrePaint);
            // 
            // dgvWorkRecordID
            // 
            this.dgvWorkRecordID.DataPropertyName = "Index";
            this.dgvWorkRecordID.FillWeight = 5F;
            this.dgvWorkRecordID.HeaderText = "#";
            this.dgvWorkRecordID.Name = "dgvWorkRecordID";
            this.dgvWorkRecordID.ReadOnly = true;
            this.dgvWorkRecordID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvWorkRecordIndex
            // 
            this.dgvWorkRecordIndex.DataPropertyName = "Index";
            this.dgvWorkRecordIndex.FillWeight = 4F;
            this.dgvWorkRecordIndex.HeaderText = "Record#";
            this.dgvWorkRecordIndex.Name = "dgvWorkRecordIndex";
            this.dgvWorkRecordIndex.ReadOnly = true;
            // 
            // dgvWorkRecordColumnDatetime
            // 
            this.dgvWorkRecordColumnDatetime.DataPropertyName = "Datetime";
            this.dgvWorkRecordColumnDatetime.FillWeight = 8F;
            this.dgvWorkRecordColumnDatetime.HeaderText = "Datetime";
            this.dgvWorkRecordColumnDatetime.Name = "dgvWorkRecordColumnDatetime";
            this.dgvWorkRecordColumnDatetime.ReadOnly = true;
            // 
            // dgvWorkRecordColumnMode
            // 
            this.dgvWorkRecordColumnMode.DataPropertyName = "Mode";
            this.dgvWorkRecordColumnMode.FillWeight = 4F;
            this.dgvWorkRecordColumnMode.HeaderText = "Mode";
            this.dgvWorkRecordColumnMode.MinimumWidth = 10;
            this.dgvWorkRecordColumnMode.Name = "dgvWorkRecordColumnMode";
            this.dgvWorkRecordColumnMode.ReadOnly = true;
            // 
            // dgvWorkRecordColumnSet
            // 
            this.dgvWorkRecordColumnSet.DataPropertyName = "Direction";
            this.dgvWorkRecordColumnSet.FillWeight = 4F;
            this.dgvWorkRecordColumnSet.HeaderText = "Direction";
            this.dgvWorkRecordColumnSet.Name = "dgvWorkRecordColumnSet";
            this.dgvWorkRecordColumnSet.ReadOnly = true;
            // 
            // dgvWorkRecordColumnWorkPosition
            // 
            this.dgvWorkRecordColumnWorkPosition.DataPropertyName = "WorkPosition";
            this.dgvWorkRecordColumnWorkPosition.FillWeight = 6F;
            this.dgvWorkRecordColumnWorkPosition.HeaderText = "Preset#";
            this.dgvWorkRecordColumnWorkPosition.Name = "dgvWorkRecordColumnWorkPosition";
            this.dgvWorkRecordColumnWorkPosition.ReadOnly = true;
            // 
            // dgvWorkRecordColumnOrder
            // 
            this.dgvWorkRecordColumnOrder.DataPropertyName = "Order";
            this.dgvWorkRecordColumnOrder.FillWeight = 6F;
            this.dgvWorkRecordColumnOrder.HeaderText = "#Of Jobs";
            this.dgvWorkRecordColumnOrder.Name = "dgvWorkRecordColumnOrder";
            this.dgvWorkRecordColumnOrder.ReadOnly = true;
            // 
            // dgvWorkRecordColumnRepair
            // 
            this.dgvWorkRecordColumnRepair.DataPropertyName = "Repair";
            this.dgvWorkRecordColumnRepair.FillWeight = 4F;
            this.dgvWorkRecordColumnRepair.HeaderText = "Rework#";
            this.dgvWorkRecordColumnRepair.Name = "dgvWorkRecordColumnRepair";
            this.dgvWorkRecordColumnRepair.ReadOnly = true;
            // 
            // dgvWorkRecordColumnTorqueLSL
            // 
            this.dgvWorkRecordColumnTorqueLSL.DataPropertyName = "TorqueLSL";
            this.dgvWorkRecordColumnTorqueLSL.FillWeight = 6F;
            this.dgvWorkRecordColumnTorqueLSL.HeaderText = "TorqueLSL";
            this.dgvWorkRecordColumnTorqueLSL.Name = "dgvWorkRecordColumnTorqueLSL";
            this.dgvWorkRecordColumnTorqueLSL.ReadOnly = true;
            // 
            // dgvWorkRecordColumnTorqueUSL
            // 
            this.dgvWorkRecordColumnTorqueUSL.DataPropertyName = "TorqueUSL";
            this.dgvWorkRecordColumnTorqueUSL.FillWeight = 6F;
            this.dgvWorkRecordColumnTorqueUSL.HeaderText = "TorqueUSL";
            this.dgvWorkRecordColumnTorqueUSL.Name = "dgvWorkRecordColumnTorqueUSL";
            this.dgvWorkRecordColumnTorqueUSL.ReadOnly = true;
            // 
            // dgvWorkRecordColumnTorque
            // 
            this.dgvWorkRecordColumnTorque.DataPropertyName = "TorqueMeasured";
            this.dgvWorkRecordColumnTorque.FillWeight = 6F;
            this.dgvWorkRecordColumnTorque.HeaderText = "TorqValue";
            this.dgvWorkRecordColumnTorque.Name = "dgvWorkRecordColumnTorque";
            this.dgvWorkRecordColumnTorque.ReadOnly = true;
            // 
            // dgvWorkRecordColumnTorqueUnit
            // 
            this.dgvWorkRecordColumnTorqueUnit.DataPropertyName = "TorqueUnit";
            this.dgvWorkRecordColumnTorqueUnit.FillWeight = 3F;
            this.dgvWorkRecordColumnTorqueUnit.HeaderText = "Unit";
            this.dgvWorkRecordColumnTorqueUnit.Name = "dgvWorkRecordColumnTorqueUnit";
            this.dgvWorkRecordColumnTorqueUnit.ReadOnly = true;
            // 
            // dgvWorkRecordColumnAngLSL
            // 
            this.dgvWorkRecordColumnAngLSL.DataPropertyName = "AngleLSL";
            this.dgvWorkRecordColumnAngLSL.FillWeight = 5F;
            this.dgvWorkRecordColumnAngLSL.HeaderText = "AngleLSL";
            this.dgvWorkRecordColumnAngLSL.Name = "dgvWorkRecordColumnAngLSL";
            this.dgvWorkRecordColumnAngLSL.ReadOnly = true;
            // 
            // dgvWorkRecordColumnAngUSL
            // 
            this.dgvWorkRecordColumnAngUSL.DataPropertyName = "AngleUSL";
            this.dgvWorkRecordColumnAngUSL.FillWeight = 5F;
            this.dgvWorkRecordColumnAngUSL.HeaderText = "AngleUSL";
            this.dgvWorkRecordColumnAngUSL.Name = "dgvWorkRecordColumnAngUSL";
            this.dgvWorkRecordColumnAngUSL.ReadOnly = true;
            // 
            // dgvWorkRecordColumnangle
            // 
            this.dgvWorkRecordColumnangle.DataPropertyName = "AngleMeasured";
            this.dgvWorkRecordColumnangle.FillWeight = 5F;
            this.dgvWorkRecordColumnangle.HeaderText = "AngValue";
            this.dgvWorkRecordColumnangle.Name = "dgvWorkRecordColumnangle";
            this.dgvWorkRecordColumnangle.ReadOnly = true;
            // 
            // dgvWorkRecordColumnAngToqResult
            // 
            this.dgvWorkRecordColumnAngToqResult.DataPropertyName = "Result";
            this.dgvWorkRecordColumnAngToqResult.FillWeight = 4F;
            this.dgvWorkRecordColumnAngToqResult.HeaderText = "Result";
            this.dgvWorkRecordColumnAngToqResult.Name = "dgvWorkRecordColumnAngToqResult";
            this.dgvWorkRecordColumnAngToqResult.ReadOnly = true;
            // 
            // stpRecordTool
            // 
            this.stpRecordTool.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stpRecordTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAll,
            this.btnSimp,
            this.btnProd,
            this.toolStripSeparator1,
            this.btnSyncNew,
            this.btnSyncAll,
            this.toolStripSeparator2,
            this.btnDesc,
            this.btnMarking,
            this.toolStripSeparator3,
            this.btnRecordExport,
            this.toolStripSeparator5,
            this.btnReloadRecord});
            this.stpRecordTool.Location = new System.Drawing.Point(0, 0);
            this.stpRecordTool.Name = "stpRecordTool";
            this.stpRecordTool.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.stpRecordTool.Size = new System.Drawing.Size(2049, 31);
            this.stpRecordTool.TabIndex = 8;
            this.stpRecordTool.Text = "toolStrip1";
            // 
            // btnAll
            // 
            this.btnAll.Checked = true;
            this.btnAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnAll.Image = ((System.Drawing.Image)(resources.GetObject("btnAll.Image")));
            this.btnAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(100, 28);
            this.btnAll.Text = "All Mode";
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnSimp
            // 
            this.btnSimp.Image = ((System.Drawing.Image)(resources.GetObject("btnSimp.Image")));
            this.btnSimp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSimp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSimp.Name = "btnSimp";
            this.btnSimp.Size = new System.Drawing.Size(118, 28);
            this.btnSimp.Text = "Simp Mode";
            this.btnSimp.Click += new System.EventHandler(this.btnSimp_Click);
            // 
            // btnProd
            // 
            this.btnProd.Image = ((System.Drawing.Image)(resources.GetObject("btnProd.Image")));
            this.btnProd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnProd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProd.Name = "btnProd";
            this.btnProd.Size = new System.Drawing.Size(115, 28);
            this.btnProd.Text = "Prod Mode";
            this.btnProd.Click += new System.EventHandler(this.btnProd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnSyncNew
            // 
            this.btnSyncNew.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncNew.Image")));
            this.btnSyncNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSyncNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSyncNew.Name = "btnSyncNew";
            this.btnSyncNew.Size = new System.Drawing.Size(107, 28);
            this.btnSyncNew.Text = "Sync New";
            this.btnSyncNew.Click += new System.EventHandler(this.btnSyncNew_Click);
            // 
            // btnSyncAll
            // 
            this.btnSyncAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncAll.Image")));
            this.btnSyncAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSyncAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSyncAll.Name = "btnSyncAll";
            this.btnSyncAll.Size = new System.Drawing.Size(93, 28);
            this.btnSyncAll.Text = "Sync All";
            this.btnSyncAll.Click += new System.EventHandler(this.btnSyncAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // btnDesc
            // 
            this.btnDesc.Checked = true;
            this.btnDesc.CheckOnClick = true;
            this.btnDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnDesc.Image = global::ETWDMS.Properties.Resources.font_shrink_24px_526969_easyicon_net;
            this.btnDesc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDesc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDesc.Name = "btnDesc";
            this.btnDesc.Size = new System.Drawing.Size(71, 28);
            this.btnDesc.Text = "Desc";
            this.btnDesc.Click += new System.EventHandler(this.btnDesc_Click);
            // 
            // btnMarking
            // 
            this.btnMarking.CheckOnClick = true;
            this.btnMarking.Image = global::ETWDMS.Properties.Resources.highlight_24px_526975_easyicon_net;
            this.btnMarking.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMarking.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMarking.Name = "btnMarking";
            this.btnMarking.Size = new System.Drawing.Size(96, 28);
            this.btnMarking.Text = "Marking";
            this.btnMarking.Click += new System.EventHandler(this.btnMarking_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // btnRecordExport
            // 
            this.btnRecordExport.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordExport.Image")));
            this.btnRecordExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRecordExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRecordExport.Name = "btnRecordExport";
            this.btnRecordExport.Size = new System.Drawing.Size(82, 28);
            this.btnRecordExport.Text = "Export";
            this.btnRecordExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // btnReloadRecord
            // 
            this.btnReloadRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnReloadRecord.Image")));
            this.btnReloadRecord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReloadRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReloadRecord.Name = "btnReloadRecord";
            this.btnReloadRecord.Size = new System.Drawing.Size(86, 28);
            this.btnReloadRecord.Text = "Reload";
            this.btnReloadRecord.Click += new System.EventHandler(this.btnReloadRecord_Click);
            // 
            // ImgsMode
            // 
            this.ImgsMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgsMode.ImageStream")));
            this.ImgsMode.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgsMode.Images.SetKeyName(0, "flag_purple_24px_526937_easyicon.net.png");
            this.ImgsMode.Images.SetKeyName(1, "flag_blue_24px_526933_easyicon.net.png");
            this.ImgsMode.Images.SetKeyName(2, "flag_red_24px_526938_easyicon.net.png");
            // 
            // RecordViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvRecords);
            this.Controls.Add(this.stpRecordTool);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "RecordViewer";
            this.Size = new System.Drawing.Size(2049, 1241);
            this.Load += new System.EventHandler(this.RecordViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).EndInit();
            this.stpRecordTool.ResumeLayout(false);
            this.stpRecordTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRecords;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnDatetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnWorkPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnRepair;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnTorqueLSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnTorqueUSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnTorque;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnTorqueUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnAngLSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnAngUSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnangle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvWorkRecordColumnAngToqResult;
        private System.Windows.Forms.ToolStrip stpRecordTool;
        private System.Windows.Forms.ToolStripButton btnSyncNew;
        private System.Windows.Forms.ToolStripButton btnSyncAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRecordExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnReloadRecord;
        private System.Windows.Forms.ImageList ImgsMode;
        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton btnAll;

        private ToolStripButton btnSimp;

        private ToolStripButton btnProd;
        private ToolStripButton btnDesc;
        private ToolStripButton btnMarking;
        private ToolStripSeparator toolStripSeparator3;
    }
}
