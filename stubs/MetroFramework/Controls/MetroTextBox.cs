// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary TextBox with the Metro properties they set.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
        // The forms only configure this button (and keep it hidden); it is never placed on screen.
        private readonly MetroButton customButton = new MetroButton();

        public MetroButton CustomButton
        {
            get { return customButton; }
        }

        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                customButton.Dispose();
            base.Dispose(disposing);
        }
    }
}
