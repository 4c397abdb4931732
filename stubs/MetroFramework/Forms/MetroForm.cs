// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary Form with the Metro properties they set. The
// dark theme gives the form a dark background and light text, which its controls take unless they
// set their own colours.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { FixedSingle }

    public enum MetroFormShadowType { None }

    public class MetroForm : Form
    {
        private MetroThemeStyle theme;

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                if (value != MetroThemeStyle.Dark)
                    return;
                BackColor = Color.FromArgb(17, 17, 17);
                ForeColor = Color.Silver;
            }
        }

        public MetroFormBorderStyle BorderStyle { get; set; }

        public MetroFormShadowType ShadowType { get; set; }

        // Resizable forms get a sizable border, the others a fixed one.
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}
