/*
 * Shows a bordered panel with a centred caption over a progress bar. It stays hidden until
 * SetProgress gets a nonzero total, and a zero total hides it again through Packup.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValreRa.Libs.Controls
{
    /// <summary>
    /// 进度面板：显示进度条与说明文字
    /// </summary>
    public class ProgressBox : UserControl
    {
        private readonly Label lblText = new Label();
        private readonly ProgressBar pgbValue = new ProgressBar();

        public ProgressBox()
        {
            lblText.Dock = DockStyle.Top;
            lblText.Height = 40;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            pgbValue.Dock = DockStyle.Bottom;
            pgbValue.Height = 30;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblText);
            Controls.Add(pgbValue);
            Visible = false;
        }

        /// <summary>
        /// 设置进度并显示在最前，总数为0时收起
        /// </summary>
        public void SetProgress(uint progress, uint total, string text)
        {
            if (total == 0)
            {
                Packup();
                return;
            }
            // Maximum is set before Value so that Value never exceeds it. The clamp keeps an
            // overrun, such as 12 of 10, at 10 instead of throwing.
            pgbValue.Maximum = (int)total;
            pgbValue.Value = (int)System.Math.Min(progress, total);
            lblText.Text = text;
            Visible = true;
            // Raises the panel above its sibling controls.
            BringToFront();
        }

        /// <summary>
        /// 收起进度面板
        /// </summary>
        public void Packup()
        {
            Visible = false;
        }
    }
}
