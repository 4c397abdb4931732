using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// An IPv4 address entry: four number fields with dots between them.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        public event EventHandler<FieldChangedEventArgs> FieldChangedEvent;

        private readonly TextBox[] _fields = new TextBox[4];
        private bool _autoHeight = true;

        /// <summary>
        /// When false, Tab leaves the control instead of moving to the next field.
        /// </summary>
        public bool AllowInternalTab
        {
            // Field 0 keeps its own TabStop so Tab still enters the control; field 1 stands for
            // fields 1 to 3, which the setter keeps equal.
            get { return _fields[1].TabStop; }
            set { for (int i = 1; i < 4; i++) _fields[i].TabStop = value; }
        }

        public IPAddressControl()
        {
            // With Dock = Left the control added last is docked first and sits leftmost, so adding
            // the fields from 3 down to 0 puts field 0 on the left; each field but field 0 is
            // followed by a dot label, so the dots fall between fields.
            for (int i = 3; i >= 0; i--)
            {
                // Tag holds the field's index, 0 to 3; the key and text handlers read it back with
                // an int cast.
                var field = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center, Width = 24, Dock = DockStyle.Left, Tag = i };
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                // Any field's focus events are raised as the control's own, so moving between
                // fields raises LostFocus and then GotFocus on the control.
                field.GotFocus += (s, e) => OnGotFocus(e);
                field.LostFocus += (s, e) => OnLostFocus(e);
                _fields[i] = field;
                Controls.Add(field);
                if (i > 0)
                    Controls.Add(new Label { Text = ".", AutoSize = false, Width = 6, Dock = DockStyle.Left, TextAlign = ContentAlignment.BottomCenter });
            }
        }

        public bool AutoHeight
        {
            get { return _autoHeight; }
            // Only switching it on resizes; for example, a font 13 px high gives a control height
            // of 19.
            set { _autoHeight = value; if (value) Height = Font.Height + 6; }
        }

        public bool ReadOnly
        {
            get { return _fields[0].ReadOnly; }
            set { foreach (var box in _fields) box.ReadOnly = value; }
        }

        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(_fields, f => f.Text)); }
            set
            {
                // Null clears all fields; parts beyond the fourth are ignored and missing ones
                // leave their field empty, so "10.0.0" empties field 3. Each assignment runs
                // Field_TextChanged, which clamps the value and raises FieldChangedEvent.
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < 4; i++)
                    _fields[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
            }
        }

        public IPAddress IPAddress
        {
            // Any field that is empty or not a number makes this return IPAddress.None.
            get { return IPAddress.TryParse(Text, out IPAddress ip) ? ip : IPAddress.None; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (var box in _fields) box.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            foreach (var box in _fields) box.ForeColor = ForeColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Reapplies the height rule so that it follows the new font height.
            AutoHeight = _autoHeight;
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            var field = (TextBox)sender;
            int index = (int)field.Tag;
            // The dot is never inserted; it moves to the next field only when the current field
            // holds digits and is not field 3.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (index < 3 && field.Text.Length > 0) _fields[index + 1].Focus();
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // Control characters such as Backspace still pass. Pasted text does not go through
                // KeyPress and is not filtered here.
                e.Handled = true;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            var field = (TextBox)sender;
            int index = (int)field.Tag;
            // "300" becomes "255". That assignment re-enters this handler, so the event is raised
            // twice, both times with "255".
            if (int.TryParse(field.Text, out int value) && value > 255)
                field.Text = "255";
            FieldChangedEvent?.Invoke(this, new FieldChangedEventArgs { FieldIndex = index, Text = field.Text });
            // The Focused check keeps a Text set from code from moving the focus; only typing a
            // third digit does.
            if (field.Text.Length == 3 && field.Focused && index < 3)
                _fields[index + 1].Focus();
        }
    }
}
