using System.IO.Ports;
using System.Timers;
using ValreRa.Libs.Libs.Communication;
using ETWDMS.Constant;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Common;
using ETWDMS.Entities.ETWCodeBase;
using ValreRa.Libs.Libs.CRC;
using ETWDMS.Entities.ETWParameter;
using static ETWDMS.View.Components.SettingViewer;
using ValreRa.Libs.Libs.Common;
using ValreRa.Libs.Libs.Log;
using ETWDMS.Configs;

namespace ETWDMS.Core
{
    partial class ETWDevice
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
