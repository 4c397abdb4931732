// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary Label with the Metro properties they set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public enum MetroLabelMode { Selectable }

    public class MetroLabel : Label
    {
        public MetroThemeStyle Theme { get; set; }
        public MetroLabelSize FontSize { get; set; }
        public MetroLabelWeight FontWeight { get; set; }
        public MetroLabelMode LabelMode { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool WrapToLine { get; set; }
    }
}
