// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: an ordinary Button with the Metro properties they set.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public MetroThemeStyle Theme { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroButtonSize FontSize { get; set; }
        public MetroButtonWeight FontWeight { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseSelectable { get; set; }
        public bool DisplayFocus { get; set; }

        // Without UseCustomForeColor a Metro control draws its text in its theme's colour, light
        // on the dark theme, whatever ForeColor the form gave it.
        public override Color ForeColor
        {
            get { return UseCustomForeColor || Theme != MetroThemeStyle.Dark ? base.ForeColor : Color.Silver; }
            set { base.ForeColor = value; }
        }

        // A Metro button is flat and draws its caption over the whole button. Mono's Button draws
        // no caption that does not fit inside its 3D border, which left the forms' 18-19 px high
        // buttons blank.
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Focused ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
