// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary ComboBox with the Metro properties they set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public MetroThemeStyle Theme { get; set; }
        public MetroComboBoxSize FontSize { get; set; }
        public MetroComboBoxWeight FontWeight { get; set; }
        public bool UseSelectable { get; set; }
    }
}
