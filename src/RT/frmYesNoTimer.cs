/*
 * Shows a locate offer as a modal dialog, with its symbol, share count, per-share price and total,
 * plus a countdown of the seconds left. OK or Enter returns OK, and Cancel or Esc returns Cancel.
 * When the countdown reaches zero, Timer_Tick stops the timer and sets DialogResult to Cancel,
 * which closes a modally shown dialog. The seconds are parsed once in the constructor, and the
 * timer is disposed with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    /// <summary>
    /// Asks whether to take a locate offer. OK accepts; Cancel, closing the dialog or the end of
    /// the offer's seconds declines.
    /// </summary>
    public class frmYesNoTimer : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so Timer_Tick can update the label and
        /// DialogResult directly.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly Label _lblSeconds = new Label { AutoSize = true, Location = new Point(20, 100) };
        private int _secondsLeft;

        public frmYesNoTimer(string seconds, string qty, string pricePerShare, string total, string symbol)
        {
            Text = "Locate offer";
            Size = new Size(380, 200);
            StartPosition = FormStartPosition.CenterParent;
            Resizable = false;
            Theme = MetroFramework.MetroThemeStyle.Dark;
            // The offer's values are inserted exactly as they are given, with no number
            // formatting.
            Controls.Add(new Label { AutoSize = true, Location = new Point(20, 40), Text = string.Format("{0}: {1} shares at ${2} per share, total ${3}.{4}Accept the offer?", symbol, qty, pricePerShare, total, Environment.NewLine) });
            Controls.Add(_lblSeconds);
            var btOk = new MetroFramework.Controls.MetroButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(180, 125), Size = new Size(80, 25) };
            var btCancel = new MetroFramework.Controls.MetroButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(270, 125), Size = new Size(80, 25) };
            Controls.Add(btOk);
            Controls.Add(btCancel);
            // AcceptButton and CancelButton map Enter and Esc to the OK and Cancel results.
            AcceptButton = btOk;
            CancelButton = btCancel;
            // Throws if seconds is not numeric. For "3", the label shows 3, 2, 1 and then 0, and
            // the third tick closes the dialog with Cancel. A value of zero or less closes it on
            // the first tick.
            _secondsLeft = Conversions.ToInteger(seconds);
            ShowSecondsLeft();
            _timer.Tick += Timer_Tick;
            _timer.Start();
        }

        private void ShowSecondsLeft()
        {
            _lblSeconds.Text = string.Format("{0} seconds left", _secondsLeft);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            _secondsLeft -= 1;
            ShowSecondsLeft();
            if (_secondsLeft <= 0)
            {
                _timer.Stop();
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
