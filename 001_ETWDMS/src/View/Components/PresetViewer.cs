// SKELETON - to be replaced by the presets work (issue 4).
using System.ComponentModel;
using System.Windows.Forms;
using ValreRa.Libs.Libs.Common;
using ETWDMS.Core;

namespace ETWDMS.View.Components
{
    public partial class PresetViewer : UserControl
    {
        [Category("ETW"), Description("ETW device component."), Browsable(true)]
        public ETWDevice ETWDevice { get; set; }
        public event RalProgressHandler ProgressUpdate;
        public bool GetPresets() => true;
    }
}
