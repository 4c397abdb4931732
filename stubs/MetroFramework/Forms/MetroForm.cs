// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary Form with the Metro properties they set.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { FixedSingle }

    public enum MetroFormShadowType { None }

    public class MetroForm : Form
    {
        public MetroThemeStyle Theme { get; set; }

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
