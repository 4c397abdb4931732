// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary CheckBox with the Metro properties they set.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroCheckBox : CheckBox
    {
        public MetroThemeStyle Theme { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroCheckBoxSize FontSize { get; set; }
        public MetroCheckBoxWeight FontWeight { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }

        // Without UseCustomForeColor a Metro control draws its text in its theme's colour, light
        // on the dark theme, whatever ForeColor the form gave it.
        public override Color ForeColor
        {
            get { return UseCustomForeColor || Theme != MetroThemeStyle.Dark ? base.ForeColor : Color.Silver; }
            set { base.ForeColor = value; }
        }
    }
}
