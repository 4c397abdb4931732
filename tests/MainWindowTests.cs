/*
 * Checks the main window's features on the shared app: saved symbol lists, the chart window link,
 * stored layout and login settings, status displays, symbol switching and the update check.
 * Symbols are subscribed through the symbol box and button, and each test waits until the row
 * reaches the form's dtQuotes table. Lines are written into the server's quotes file first for
 * symbols the server must serve. The form's handlers and helpers are called by name through
 * Ui.Call, and registry values and files are read back to see what was stored.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RT.Tests
{
    [Collection("app")]
    public class MainWindowTests
    {
        private readonly App _app;
        private readonly frmClient _main;
        private readonly DataTable _quotes;
        /// <summary>
        /// The saved symbols file, also deleted when the fixture starts.
        /// </summary>
        private readonly string _ffnStockSorter = PublicVar.AppPath + "StockSorter.txt";

        public MainWindowTests(App app)
        {
            _app = app;
            _main = app.Main;
            _quotes = Ui.Field<DataTable>(_main, "dtQuotes");
        }

        private void Subscribe(string symbol)
        {
            Ui.Do(() => { _main.tbSymbol.Text = symbol; _main.btSubscribe.PerformClick(); });
            WaitForRow(symbol);
        }

        private void WaitForRow(string symbol)
        {
            // dtQuotes is found by symbol, so a subscription is done once its row exists.
            Ui.Until(() => Ui.Do(() => _quotes.Rows.Find(symbol) != null));
        }

        /// <summary>Selects a quote row as a click on it does.</summary>
        private void Select(string symbol)
        {
            // Setting CurrentCell selects the row as a click on it does, which the selection
            // checks and the chart link follow.
            Ui.Do(() => _main.dgvQuotes.CurrentCell = _main.dgvQuotes.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == symbol).Cells["Sym"]);
        }

        private string[] Selected()
        {
            return Ui.Do(() => _main.dgvQuotes.SelectedRows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Sym"].Value).ToArray());
        }

        [Fact]
        public void SavedSymbols_SaveLoadDoubleClick_AndTheLastRunsQuotesAtStart()
        {
            _app.Connect();
            Subscribe("AAPL");
            Ui.Do(() => _main.btSaveSym.PerformClick());
            // The save writes the keys of dicQuotesRows in their order, one per line, and fills
            // the list box with the same symbols.
            var saved = File.ReadAllLines(_ffnStockSorter);
            Assert.Equal(Ui.Do(() => Ui.Field<Dictionary<string, DataRow>>(_main, "dicQuotesRows").Keys.ToArray()), saved);
            Assert.Contains("AAPL", saved);
            Assert.Equal(saved, Ui.Do(() => _main.lbxSavedSymbols.Items.Cast<string>().ToArray()));

            // SVDA is added to the server's quotes first, so a subscription to it gets an answer.
            _app.SetQuote("SVDA", "SVDA 20.00 19.90 20.10 0.50");
            // The symbol is padded with spaces and followed by an empty line. Selecting the item
            // "SVDA" below only works if loading trims it to the bare symbol.
            File.AppendAllText(_ffnStockSorter, " SVDA \n\n");
            Ui.Do(() =>
            {
                _main.btLoadSym.PerformClick();
                _main.lbxSavedSymbols.SelectedItem = "SVDA";
                // The double-click handler subscribes the selected symbol.
                Ui.Call(_main, "lblSavedSymbols_DoubleClick", _main.lbxSavedSymbols, EventArgs.Empty);
            });
            WaitForRow("SVDA");

            _app.Disconnect();
            _app.SetQuote("SVDB", "SVDB 30.00 29.90 30.10 -0.50");
            // While disconnected, the file is replaced with only SVDB and then loaded and saved.
            // The next connect must then subscribe SVDB at start.
            File.WriteAllLines(_ffnStockSorter, new[] { "SVDB" });
            Ui.Do(() => { Ui.Call(_main, "LoadStockSorterCache"); Ui.Call(_main, "SaveStock"); });
            Assert.Contains("SVDB", File.ReadAllLines(_ffnStockSorter));
            _app.Connect();
            WaitForRow("SVDB");
        }

        [Fact]
        public void Charts_RtcWindowFollowsTheSelectionOnlyWithLinkRtc()
        {
            _app.Disconnect();
            // Reconnects so the chart server is taken from this login.
            _app.Connect();
            Ui.Until(() => PublicVar.chartServer == "127.0.0.1:8080");
            foreach (var sym in new[] { "AAPL", "MSFT", "TSLA" })
                Subscribe(sym);
            // The link is off first, so selecting a row does not move the chart.
            Ui.Do(() => _main.chkLinkL2Ddc.Checked = false);
            Select("AAPL");
            Ui.Do(() => _main.btOurWebChart.PerformClick());
            var chart = PublicVar.frmOurWebChart;
            // The window title carries both the symbol and the chart address built from the chart
            // server.
            Assert.Equal("RT Chart AAPL - http://127.0.0.1:8080/?symbol=AAPL", Ui.Do(() => chart.Text));

            Select("MSFT");
            // With the link off, the chart stays on AAPL after MSFT is selected.
            Assert.Contains("symbol=AAPL", Ui.Do(() => chart.Text));
            Ui.Do(() => _main.chkLinkL2Ddc.Checked = true);
            // The checkbox sets the global bChartLink2Rt, which makes the chart follow the
            // selection.
            Assert.True(PublicVar.bChartLink2Rt);
            Select("TSLA");
            Assert.Equal("RT Chart TSLA - http://127.0.0.1:8080/?symbol=TSLA", Ui.Do(() => chart.Text));

            Ui.Do(() => chart.Close());
            // Closing the chart clears PublicVar.frmOurWebChart.
            Assert.Null(PublicVar.frmOurWebChart);
            Ui.Do(() => _main.chkLinkL2Ddc.Checked = false);
            Assert.Empty(_app.Errors);
        }

        [Fact]
        public void LayoutAndSettings_WhatClosingAndTheLoginSave_TheStartReadsBack()
        {
            _app.Connect();
            Ui.Do(() =>
            {
                _main.dgvPositions.Columns["Pos"].Width = 77;
                // Saves 77, then sets 40 and loads the saved widths back, so a width other than 40
                // afterwards shows the load took effect.
                Ui.Call(_main, "SaveDataTableColumsWidth");
                _main.dgvPositions.Columns["Pos"].Width = 40;
                Ui.Call(_main, "LoadDataTableColumsWidth");
                Ui.Call(_main, "SaveBoolRegestryParametrRT", "SOUNDON", false);
                // Clears the dictionary so Load_dicConnections must refill it from what was
                // stored.
                Ui.Field<Dictionary<string, int>>(_main, "dicConnections").Clear();
                Ui.Call(_main, "Load_dicConnections");
            });
            // The grid fills its width (AutoSizeColumnsMode.Fill), so the read-back width is the saved one as the grid fits it.
            Assert.Contains("Pos:77", (string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\").GetValue("FRMPOS"));
            Assert.NotEqual(40, Ui.Do(() => _main.dgvPositions.Columns["Pos"].Width));
            // The default passed is true, so a false result shows the stored value was read.
            Assert.False((bool)Ui.Do(() => Ui.Call(_main, "GetBoolRegestryParametrRT", "SOUNDON", true)));
            Assert.Equal(_app.Server.Port, Ui.Do(() => Ui.Field<Dictionary<string, int>>(_main, "dicConnections")["127.0.0.1"]));

            // Posted because GetConnectionData opens the modal login dialog.
            Ui.Post(() => Ui.Call(_main, "GetConnectionData"));
            var login = Ui.WaitFor<frmEntrance>();
            // A saved server picked from the list fills the address.
            Ui.Do(() => { login.tbServerIP.Text = "10.1.2.3"; login.cboSavedIpAndPort.SelectedIndex = 0; login.chkSavePass.Checked = true; login.chkResetLocation.Checked = true; });
            Assert.Equal("127.0.0.1", Ui.Do(() => login.tbServerIP.Text));
            Ui.Post(() => login.btLogin.PerformClick());
            // The login's reset-location checkbox sets the form's bResetLocation once the login
            // goes through.
            Ui.Until(() => Ui.Field<bool>(_main, "bResetLocation"));
            // The saved password is not kept as typed in the machine's key.
            Assert.NotEqual("demo", Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\").GetValue("PASS"));
            // ReadConnData reads the stored password back as "demo" from the changed form kept in
            // the registry.
            Ui.Do(() => { PublicVar._machinePass = ""; Ui.Call(_main, "ReadConnData"); });
            Assert.Equal("demo", PublicVar._machinePass);

            Ui.Do(() => _main.chkOnTop.Checked = true);
            Assert.True(Ui.Do(() => _main.TopMost));
            Ui.Do(() => _main.chkOnTop.Checked = false);
        }

        [Fact]
        public void Status_NewYorkClock_StatusBar_MessagesPane_TrafficMeter_LogFile()
        {
            _app.Disconnect();
            _app.Connect();
            Assert.Equal("Connected", Ui.Do(() => _main.lblStatus.Text));
            // Takes the newest rt_*.log by write time, the one the app writes now.
            var log = new DirectoryInfo(PublicVar.dirLog).GetFiles("rt_*.log").OrderBy(f => f.LastWriteTime).Last();
            long before = log.Length;
            Ui.Do(() => _main.btCancelAll.PerformClick());
            // Cancel All clicked twice with no live orders reports that nothing was cancelled and
            // adds to the log.
            Ui.Do(() => _main.btCancelAll.PerformClick());
            Ui.Until(() => Ui.Do(() => _main.rtb_inMsg.Text).Contains("> No live orders to cancel"));
            Ui.Until(() => { log.Refresh(); return log.Length > before; });

            // Uses the Windows time zone id for New York. The clock's first eight characters,
            // hh:mm:ss, must be within five seconds either way.
            var ny = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time")).TimeOfDay;
            var shown = TimeSpan.Parse(Ui.Do(() => _main.lblClock.Text).Substring(0, 8));
            Assert.InRange((shown - ny).TotalSeconds, -5, 5);
            Assert.StartsWith("I/O : ", Ui.Do(() => _main.lblMbps.Text));
        }

        [Fact]
        public void SwitchTicker_SelectsAKnownSymbol_SubscribesANewOne()
        {
            _app.Connect();
            Subscribe("MSFT");
            // A symbol already in the grid is selected as the only selected row.
            Pub.SwitchTicker("MSFT");
            Ui.Until(() => Selected().SequenceEqual(new[] { "MSFT" }));

            _app.SetQuote("SWTK", "SWTK 40.00 39.90 40.10 1.00");
            // An unknown symbol is subscribed, selected, and put in the symbol box.
            Pub.SwitchTicker("SWTK");
            Ui.Until(() => Selected().SequenceEqual(new[] { "SWTK" }));
            Assert.Equal("SWTK", Ui.Do(() => _main.tbSymbol.Text));
        }

        [Fact]
        public void Update_OutdatedVersionStartsTheCheck_AnAcceptedVersionIsNotUpdated()
        {
            string updater = PublicVar.AppPath + "rtupdater.exe";
            // An empty updater file is made so the update check finds one in the app folder.
            File.WriteAllText(updater, "");
            try
            {
                _app.Disconnect();
                // Setting bCheckUpdate makes the connect run the update check, which clears the
                // flag when done.
                PublicVar.bCheckUpdate = true;
                _app.Connect();
                Ui.Until(() => !PublicVar.bCheckUpdate);
                Thread.Sleep(1000);
                // An accepted version leaves the window shown with no message box.
                Assert.True(Ui.Do(() => _main.Visible && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
            }
            finally
            {
                File.Delete(updater);
            }

            var options = Ui.Field<server::RtServer.ServerOptions>(_app.Server, "_o");
            _app.Disconnect();
            PublicVar.bCheckUpdate = true;
            // A minimum version of 99.0 is above this client's, so the server answers with the
            // outdated-version message.
            options.MinVersion = new Version(99, 0);
            try
            {
                Ui.Post(() => _app.Main.btConnect.PerformClick());
                var box = _app.WaitForMessage();
                Assert.Contains("You are using an outdated version of the client", Ui.Do(() => App.TextOf(box)));
                Ui.Do(() => box.Close());
                Ui.Until(() => !PublicVar.bCheckUpdate);
            }
            finally
            {
                // Resets MinVersion to null for the connects of later tests.
                options.MinVersion = null;
            }
            Thread.Sleep(1000);
            // The main window is still shown after the message is closed.
            Assert.True(Ui.Do(() => _main.Visible));
        }
    }
}
