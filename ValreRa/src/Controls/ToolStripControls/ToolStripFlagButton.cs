/*
 * A two-state tool strip button: setting Flag swaps in the matching image and text. Each click
 * inverts Flag before the Click handlers run, so those handlers already see the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValreRa.Libs.Controls.ToolStripControls
{
    /// <summary>
    /// 两态按钮：图像与文字随Flag切换，单击时先切换Flag再触发Click
    /// </summary>
    public class ToolStripFlagButton : ToolStripButton
    {
        private bool flag;

        public bool Flag
        {
            get { return flag; }
            set
            {
                // Assigning Flag, even to its current value, applies the image and text again.
                flag = value;
                Image = flag ? ImageFlag : ImageNormal;
                Text = flag ? TextFlag : TextNormal;
            }
        }
        public Image ImageFlag { get; set; }
        public Image ImageNormal { get; set; }
        public string TextFlag { get; set; }
        public string TextNormal { get; set; }

        protected override void OnClick(EventArgs e)
        {
            Flag = !Flag;
            base.OnClick(e);
        }
    }
}
