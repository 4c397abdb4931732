// Stand-in for the MetroFramework library (outside code, not served by the package registry here).
// Written from how the RT forms use it: each overload shows an ordinary WinForms message box.
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message);
        }

        // height: the Metro box's height in pixels; an ordinary message box sizes itself.
        public static DialogResult Show(IWin32Window owner, string message, int height)
        {
            return MessageBox.Show(owner, message);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title)
        {
            return MessageBox.Show(owner, message, title);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, int height)
        {
            return MessageBox.Show(owner, message, title);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, message, title, buttons, icon, defaultButton);
        }
    }
}
