/*
 * Exercises the Locater window against the running server: ordering locates, answering or ignoring
 * offers, and refused input. Each test opens the Locater from the settings menu as a user does. An
 * order makes the server send an offer shown in a frmYesNoTimer, and the outcome is read from the
 * window's message text. The server's options are taken from its _o field so tests can shorten
 * LocateSeconds, and each test sets it back to 10 in a finally block.
 */
extern alias server;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RT.Tests
{
    [Collection("app")]
    public class LocaterTests
    {
        private readonly App _app;
        private readonly server::RtServer.ServerOptions _options;

        public LocaterTests(App app)
        {
            _app = app;
            _options = Ui.Field<server::RtServer.ServerOptions>(app.Server, "_o");
        }

        /// <summary>Connects if needed and opens the Locater from the settings menu, as a user does.</summary>
        private frmLocater OpenLocater()
        {
            if (Ui.Do(() => _app.Main.btConnect.Text) == "Connect")
                Ui.Post(() => _app.Main.btConnect.PerformClick());
            // The Locater menu entry exists only after the locate message, so this waits for
            // bHasLocate as well as for the connection.
            Ui.Until(() => PublicVar.bHasLocate && Ui.Do(() => _app.Main.btConnect.Text) == "Disconnect");
            Ui.Do(() =>
            {
                // Calls the combo's handlers in the order a user's drop-down, pick and close raise
                // them.
                Ui.Call(_app.Main, "cboSettings_DropDown", _app.Main.cboSettings, System.EventArgs.Empty);
                _app.Main.cboSettings.SelectedValue = (int)ClsDataTableHelper.eDtSettingsmnuRows.Locater;
                Ui.Call(_app.Main, "cboSettings_SelectionChangeCommitted", _app.Main.cboSettings, System.EventArgs.Empty);
                Ui.Call(_app.Main, "cboSettings_DropDownClosed", _app.Main.cboSettings, System.EventArgs.Empty);
            });
            return Ui.WaitFor<frmLocater>();
        }

        private static frmYesNoTimer Order(frmLocater locater, string symbol, int qty)
        {
            // The quantity is typed, as a user does, over what the box shows.
            Ui.Do(() =>
            {
                locater.tbSymbol.Text = symbol;
                locater.Activate();
                locater.nud_Quantity.Focus();
                locater.nud_Quantity.Text = qty.ToString();
            });
            Ui.Post(() => locater.btOrderLocate.PerformClick());
            return Ui.WaitFor<frmYesNoTimer>();
        }

        private static void WaitForText(frmLocater locater, string text)
        {
            Ui.Until(() => Ui.Do(() => locater.rtb_inMsg.Text).Contains(text));
        }

        private static Color ColorOf(frmLocater locater, string text)
        {
            return Ui.Do(() =>
            {
                // Selects the first character of the first occurrence of the text, so
                // SelectionColor gives that line's colour.
                locater.rtb_inMsg.Select(locater.rtb_inMsg.Text.IndexOf(text), 1);
                return locater.rtb_inMsg.SelectionColor;
            });
        }

        [Fact]
        public void OrderLocates_AcceptOne_DeclineOne_LetOneTimeOut()
        {
            // Adds another user's locate to the server's locates file. The grid below holds one
            // row after AAPL is accepted, so that entry is not shown.
            File.AppendAllText(Path.Combine(_app.Dir, "locates.txt"), "20240105 09:30:00.000 Other XYZ 500 0.02\n");
            var locater = OpenLocater();

            var offer = Order(locater, "AAPL", 300);
            // The offer text gives the total for the order: 300 shares at $0.01 is $3.00.
            Assert.Contains("AAPL: 300 shares at $0.01 per share, total $3.00.", Ui.Do(() => string.Join(" ", offer.Controls.Cast<Control>().Select(c => c.Text))));
            Ui.Do(() => offer.AcceptButton.PerformClick());
            WaitForText(locater, "Locate confirmed [");
            Ui.Until(() => Ui.Do(() => locater.dgvLocates.Rows.Count) == 1);
            Assert.Equal("AAPL 300", Ui.Do(() => locater.dgvLocates.Rows[0].Cells["Sym"].Value + " " + locater.dgvLocates.Rows[0].Cells["Qty"].Value));

            // One key over the quantity of the order before.
            offer = Order(locater, "MSFT", 7);
            // Declining the offer rejects the order with an unknown reason.
            Ui.Do(() => offer.CancelButton.PerformClick());
            WaitForText(locater, "Locate Order [MSFT-7] rejected. Unknown reason");

            // With one second and no answer given, the server times the offer out.
            _options.LocateSeconds = 1;
            try
            {
                Order(locater, "TSLA", 100);
                WaitForText(locater, "Locate Order [TSLA-100] rejected. Timeout. No answer");
            }
            finally
            {
                _options.LocateSeconds = 10;
            }
            // A rejected line is written in OrangeRed, while a received line keeps the box's
            // default text colour.
            Assert.Equal(Color.OrangeRed, ColorOf(locater, "Locate Order [MSFT-7] rejected"));
            Assert.Equal(Ui.Do(() => locater.rtb_inMsg.ForeColor), ColorOf(locater, "Locate Order [TSLA-100] received"));
            // No exception reached the fixture's ThreadException handler during the exchange.
            Assert.Empty(_app.Errors);
        }

        [Fact]
        public void NoSymbol_Refused_Offer_OnlyForTheLastOrder_AcceptAfterItsTime_TooLate()
        {
            var locater = OpenLocater();
            // A symbol of only a space counts as not defined.
            Ui.Do(() => locater.tbSymbol.Text = " ");
            Ui.Post(() => locater.btOrderLocate.PerformClick());
            var box = Ui.WaitFor<Form>(f => f.GetType().Name == "MessageBoxForm");
            Assert.Contains("Symbol not defined", Ui.Do(() => App.TextOf(box)));
            Ui.Do(() => box.Close());

            // Feeds the window an offer for a symbol never ordered. It logs the mismatch and opens
            // no offer dialog.
            locater.LocateEvents(Encoding.UTF8.GetBytes("ZZZ\t700\t0.01\t7.00\t10"), (int)PublicClassLibrary.GeneralClasses.Id_Channel.Locate2RtOffer);
            WaitForText(locater, "Locate offer received, but it's different than we expect [ZZZ-700-0.01-7.00-10]");
            Assert.False(Ui.Do(() => Application.OpenForms.OfType<frmYesNoTimer>().Any()));

            // With zero seconds the offer has already expired when it is accepted, so the server
            // answers too late.
            _options.LocateSeconds = 0;
            try
            {
                var offer = Order(locater, "QQQ", 200);
                Ui.Do(() => offer.AcceptButton.PerformClick());
                WaitForText(locater, "Locate Order [QQQ-200] rejected. Too late answer");
            }
            finally
            {
                _options.LocateSeconds = 10;
            }
        }
    }
}
