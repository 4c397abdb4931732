/*
 * Drives the shared app fixture through connecting, failed logins, dropped links and the quotes
 * grid. All tests share one running client and server, so each test first puts the connection in
 * the state it needs. UI state is read and changed through Ui.Do, and waits use Ui.Until. Ui.Post
 * is used where a click ends in a modal box that would otherwise hold the call. PublicVar fields
 * and the server's files are changed in place, and the ones a later test depends on are set back.
 */
extern alias server;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RT.Tests
{
    /// <summary>
    /// Joins the "app" collection, so xUnit hands this class the one App fixture and does not run
    /// its tests in parallel with the other classes of that collection.
    /// </summary>
    [Collection("app")]
    public class ConnectionTests
    {
        private readonly App _app;

        public ConnectionTests(App app)
        {
            _app = app;
        }

        [Fact]
        public void Connect_ReceivesRestrictionsFeeBalanceAndOrders_DisconnectDisablesTrading()
        {
            // Disconnects first so the connect below is a fresh login that sees the users file as
            // edited next.
            _app.Disconnect();
            string users = Path.Combine(_app.Dir, "users.txt"), saved = File.ReadAllText(users);
            // Appends a second Demo line with its own limits and chart server. The asserts below
            // expect this line's values (max order 50000, max position 90000, the chart server
            // from its last field), not those of the sample line.
            File.AppendAllText(users, "\nDemo\tdemo\t100000\t50000\t90000\t2000000\t1000000\t0\t\t1500000\t127.0.0.1:8080\n");
            // The locate message of this connect adds the Locater entry to the settings menu (again).
            PublicVar.bHasLocate = false;
            var menu = Ui.Do(() => (DataTable)_app.Main.cboSettings.DataSource);
            // Keeps the UI thread's id so the RowChanged handler can tell whether the Locater row
            // is added on the UI thread or on another thread.
            int entries = Ui.Do(() => menu.Rows.Count), uiThread = Ui.Do(() => Thread.CurrentThread.ManagedThreadId);
            bool addedOnUi = false;
            DataRowChangeEventHandler added = (s, e) => addedOnUi = Thread.CurrentThread.ManagedThreadId == uiThread;
            menu.RowChanged += added;
            _app.Connect();
            // Puts the users file back right after the login, because later logins in other tests
            // read the same file.
            File.WriteAllText(users, saved);
            // The restrictions arrive in their own message, which can come after the button
            // already reads Disconnect, so this waits rather than asserts.
            Ui.Until(() => PublicVar.UsrRestrict.MaxOrdShares == 50000);
            Assert.Equal(90000, PublicVar.UsrRestrict.MaxPosShares);
            Assert.Equal("127.0.0.1:8080", PublicVar.chartServer);
            Assert.Equal(0.007m, PublicVar._fee);
            Assert.Equal(25000m, PublicVar._balanceNet);
            Assert.True(Ui.Do(() => _app.Main.picConn.Image == PublicVar.picConnected && _app.Main.btCancelAll.Enabled && _app.Main.dgvOrders.DataSource != null));
            // entries is the row count from before the connect, so any row added by the locate
            // message ends the wait.
            Ui.Until(() => Ui.Do(() => menu.Rows.Count > entries));
            menu.RowChanged -= added;
            // addedOnUi holds the thread check from the last RowChanged raised before the handler
            // was removed.
            Assert.True(addedOnUi);
            Assert.Equal("Settings", Ui.Do(() => _app.Main.cboSettings.Text));

            // Auto-reconnect is switched on while disconnecting, to show that a user's own
            // Disconnect is not followed by a reconnect.
            Ui.Do(() => _app.Main.chkAutoReconnect.Checked = true);
            _app.Disconnect();
            Ui.Until(() => Ui.Do(() => _app.Main.lblStatus.Text == "Disconnected."));
            // Gives a reconnect, if one started, a second to show up in the checks below.
            Thread.Sleep(1000);
            Assert.True(Ui.Do(() => _app.Main.btConnect.Text == "Connect" && !_app.Main.btCancelAll.Enabled && _app.Main.picConn.Image == PublicVar.picDisconnected));
            Ui.Do(() => _app.Main.chkAutoReconnect.Checked = false);
        }

        [Fact]
        public void WrongPassword_ShowsItsMessageAndTheLoginAgain()
        {
            _app.Disconnect();
            // The connect button sends this machine password, so the server refuses the login.
            PublicVar._machinePass = "wrong";
            // Posted rather than run with Ui.Do, because the click ends in a modal message box
            // that would hold the call until it closes.
            Ui.Post(() => _app.Main.btConnect.PerformClick());
            var box = _app.WaitForMessage();
            Assert.Contains("Incorrect User Name/Password: Demo", Ui.Do(() => App.TextOf(box)));
            Ui.Do(() => box.Close());
            // Once the message box closes, the login dialog opens again so the right password can
            // be entered.
            var login = Ui.WaitFor<frmEntrance>();
            Ui.Do(() => login.tbPass.Text = "demo");
            Ui.Post(() => login.btLogin.PerformClick());
            Ui.Until(() => _app.Connected);
        }

        [Fact]
        public void DroppedLink_ReconnectsOnlyWithAutoReconnect()
        {
            _app.Connect();
            Ui.Do(() => _app.Main.chkAutoReconnect.Checked = true);
            // The server drops its client connections. With auto-reconnect on, the status reports
            // the reconnect and the client is connected again.
            _app.Server.DropClients();
            Ui.Until(() => Ui.Do(() => _app.Main.lblStatus.Text.StartsWith("Reconnected at")));
            Assert.True(_app.Connected);

            Ui.Do(() => _app.Main.chkAutoReconnect.Checked = false);
            _app.Server.DropClients();
            // Without auto-reconnect the link stays down. The one-second sleep lets a reconnect,
            // if one were started, show before the assert.
            Ui.Until(() => !_app.Connected);
            Thread.Sleep(1000);
            Assert.False(_app.Connected);
            // Leaves the app connected for the tests that follow.
            _app.Connect();
        }

        [Fact]
        public void Client_ReportsRefusedLoginAndAnAbsentServer()
        {
            _app.Connect();
            // A second client, separate from the app's, logs in directly without the UI.
            var client = new Client((b, c) => { }, false, 5);
            string err = string.Empty;
            // Demo is still logged in through the app, so this login is refused, and the server's
            // reason lands in err.
            Assert.False(client.Connect("127.0.0.1", (ushort)_app.Server.Port, PublicVar.GetHid("Demo", "demo", "1"), ref err));
            Assert.Equal("User is already connected: Demo", err);
            Assert.False(client.Connect("127.0.0.1", (ushort)_app.Server.Port, PublicVar.GetHid("nobody", "x", "1"), ref err));
            Assert.Equal("Incorrect User Name/Password: nobody", err);
            // Nothing listens on port 1, so the connect fails and the client is left not running.
            Assert.False(client.Connect("127.0.0.1", 1, "x", ref err));
            Assert.False(client.isClientRunning());
        }

        [Fact]
        public void QuotesGrid_FollowsTheQuotesFile_ColoursShortable_DeletesAndSorts()
        {
            _app.Connect();
            var quotes = Ui.Field<DataTable>(_app.Main, "dtQuotes");
            Action<string> add = sym =>
            {
                Ui.Do(() => { _app.Main.tbSymbol.Text = sym; _app.Main.btSubscribe.PerformClick(); });
                Ui.Until(() => Ui.Do(() => quotes.Rows.Find(sym) != null));
            };
            // True when every row's Sym cell is light green exactly when its symbol is in
            // hsShortable. It is checked after each add, sort and delete, since the colouring must
            // follow all of them.
            Func<bool> coloured = () => Ui.Do(() => _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().All(r => (r.Cells["Sym"].Style.ForeColor == System.Drawing.Color.LightGreen) == PublicVar.hsShortable.Contains((string)r.Cells["Sym"].Value)));
            // Looks up a symbol's current grid index, which changes once the grid is sorted.
            Func<string, int> rowOf = sym => Ui.Do(() => _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == sym).Index);
            add("TSLA");
            add("AAPL");
            Assert.True(coloured());

            // Fields in the order the asserts read them: symbol, last, bid, ask and change, then a
            // trailing S, after which AAPL is in hsShortable.
            _app.SetQuote("AAPL", "AAPL 191.00 190.90 191.10 -0.75 S");
            Ui.Until(() => Ui.Do(() => (double)quotes.Rows.Find("AAPL")["Last"] == 191.00));
            Assert.Equal(new[] { 190.90, 191.10, -0.75 }, Ui.Do(() => new[] { "Bid", "Ask", "Chg" }.Select(c => (double)quotes.Rows.Find("AAPL")[c]).ToArray()));
            // Only the bid changes, so waiting on Bid shows this line was read. The zero change
            // gives 0 for both Chg and Chg%.
            _app.SetQuote("AAPL", "AAPL 191.00 190.95 191.10 0 S");
            Ui.Until(() => Ui.Do(() => (double)quotes.Rows.Find("AAPL")["Bid"] == 190.95));
            Assert.Equal(new[] { 0.0, 0.0 }, Ui.Do(() => new[] { "Chg", "Chg%" }.Select(c => (double)quotes.Rows.Find("AAPL")[c]).ToArray()));

            Ui.Do(() => _app.Main.dgvQuotes.Sort(_app.Main.dgvQuotes.Columns["Sym"], System.ComponentModel.ListSortDirection.Descending));
            // Filters to the two symbols because other tests may have left their own rows in the
            // shared grid.
            Assert.Equal(new[] { "TSLA", "AAPL" }, Ui.Do(() => _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Sym"].Value).Where(s => s == "TSLA" || s == "AAPL").ToArray()));
            Assert.True(coloured());
            Assert.Contains("AAPL", PublicVar.hsShortable);
            Assert.DoesNotContain("TSLA", PublicVar.hsShortable);
            add("MSFT");
            Assert.True(coloured());

            // The row menu, twice: each right-click's menu shows its item (Mono drew a reused one blank).
            foreach (var sym in new[] { "MSFT", "TSLA" })
            {
                // A right-click on the row's Sym cell, passed through the form's own mouse
                // handler, sets up the delete item for that symbol.
                Ui.Do(() => Ui.ClickCell(_app.Main, _app.Main.dgvQuotes, "dgvQuotes_MouseClick", rowOf(sym), "Sym", MouseButtons.Right));
                var item = Ui.Do(() => Ui.Field<ToolStripMenuItem>(_app.Main, "mnu_dgvQuotes_Delete"));
                Assert.True(Ui.Do(() => item.Visible && item.Text == "Delete quotes for Symbol '" + sym + "'"));
                Ui.Do(() => item.PerformClick());
                Assert.Null(Ui.Do(() => quotes.Rows.Find(sym)));
                Assert.True(coloured());
            }
        }
    }
}
