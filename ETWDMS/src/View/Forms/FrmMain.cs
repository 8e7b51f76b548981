using System.Drawing;
using System.Windows.Forms;
using ETWDMS.View.Components;

namespace ETWDMS.View.Forms
{
    /// <summary>
    /// 主窗体：承载一个装置查看器
    /// </summary>
    public class FrmMain : Form
    {
        private readonly DeviceViewer vwrDevice = new DeviceViewer();

        public FrmMain()
        {
            this.Text = "e-Spec Data Management System";
            this.ClientSize = new Size(1366, 768);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.vwrDevice);
            // Records downloaded in this session are kept as history when the window closes.
            this.FormClosing += (sender, e) => this.vwrDevice.SaveRecords();
        }
    }
}
