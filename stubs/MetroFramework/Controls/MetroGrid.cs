// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary DataGridView with the Metro properties they set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroGrid : DataGridView
    {
        public MetroThemeStyle Theme { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseStyleColors { get; set; }
    }
}
