/*
 * Settings windows opened from the main window's settings menu, each checked by what it saves to
 * file or registry and by how the main window or the server then acts. Open posts the menu's
 * dropdown, select, commit and close handlers, then waits for the window it raises. Ended waits
 * until that window is disposed, and the tests assert only after that. Order checks read the
 * server's log through LogFromNow, which sees only text written after the call. Settings that
 * would change later tests, such as risk limits, market hours, the master hot-key switch and the
 * default quantity, are restored in finally blocks or at the end of a test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Act = RT.ClsDataTableHelper.eActHK;
using Menu = RT.ClsDataTableHelper.eDtSettingsmnuRows;

namespace RT.Tests
{
    [Collection("app")]
    public class SettingsTests
    {
        /// <summary>
        /// The shared application fixture for the "app" collection.
        /// </summary>
        private readonly App _app;

        public SettingsTests(App app)
        {
            _app = app;
        }

        /// <summary>Picks an entry of the settings menu, as a user does; the window it opens.</summary>
        private T Open<T>(Menu entry) where T : Form
        {
            // Runs the same handler sequence a user's pick of the menu fires. It is posted because
            // the handler opens the window modally, and a blocking call would not return until
            // that window closed.
            Ui.Post(() =>
            {
                Ui.Call(_app.Main, "cboSettings_DropDown", _app.Main.cboSettings, EventArgs.Empty);
                _app.Main.cboSettings.SelectedValue = (int)entry;
                Ui.Call(_app.Main, "cboSettings_SelectionChangeCommitted", _app.Main.cboSettings, EventArgs.Empty);
                Ui.Call(_app.Main, "cboSettings_DropDownClosed", _app.Main.cboSettings, EventArgs.Empty);
            });
            // Returns the first window of type T to appear.
            return Ui.WaitFor<T>();
        }

        /// <summary>Waits until the caller of a modal window has done with its answer and disposed it.</summary>
        private static void Ended(Form frm)
        {
            // A modal window is disposed once its caller has finished with it, so settings the
            // caller applies are in place after this returns.
            Ui.Until(() => Ui.Do(() => frm.IsDisposed));
        }

        /// <summary>The stand-in's log from now on.</summary>
        private Func<string> LogFromNow()
        {
            string ffn = Path.Combine(_app.Dir, "server.log");
            // Remembers the log's current length; the returned function yields only what was
            // appended after that point.
            int start = File.ReadAllText(ffn).Length;
            return () => File.ReadAllText(ffn).Substring(start);
        }

        private void CloseMessage(string text)
        {
            // Waits for the next message box, checks that its text contains the given text, and
            // closes it.
            var box = _app.WaitForMessage();
            Assert.Contains(text, Ui.Do(() => App.TextOf(box)));
            Ui.Do(() => box.Close());
        }

        /// <summary>Connects and makes symbol the ticket's, with its quote in the quotes grid.</summary>
        private void Ticket(string symbol)
        {
            // Connects, subscribes, and waits for a positive bid, because limit-at-bid hot keys
            // and risk checks need a real quote.
            _app.Connect();
            Ui.Do(() => { _app.Main.tbSymbol.Text = symbol; _app.Main.btSubscribe.PerformClick(); });
            var quotes = Ui.Field<DataTable>(_app.Main, "dtQuotes");
            Ui.Until(() => Ui.Do(() => quotes.Rows.Find(symbol) is DataRow r && (double)r["Bid"] > 0));
            // Puts the symbol back in the ticket after the quote arrives, so key presses act on
            // it.
            Ui.Do(() => _app.Main.tbSymbol.Text = symbol);
        }

        private void Key(Keys key)
        {
            // Clears the one-order-a-second check so each hot key can send.
            PublicVar._timeLastOrderSent = DateTime.MinValue;
            // Calls the form's KeyDown handler directly, as a key press on the main window would.
            Ui.Do(() => Ui.Call(_app.Main, "frmClient_KeyDown", _app.Main, new KeyEventArgs(key)));
        }

        [Fact]
        public void PositionColumns_ChosenColumnsShownAndSaved_TotalOff()
        {
            var frm = Open<frmSetPosColumn>(Menu.Position_columns);
            Ui.Do(() =>
            {
                // Unchecks Last and switches off the total P&L. After Apply, Last is hidden and
                // Pos stays shown.
                frm.CheckedListBoxSet.SetItemChecked(frm.CheckedListBoxSet.Items.IndexOf("Last"), false);
                frm.chkShowTtlPnL.Checked = false;
                frm.btApply.PerformClick();
            });
            Ended(frm);
            Assert.True(Ui.Do(() => !_app.Main.dgvPositions.Columns["Last"].Visible && _app.Main.dgvPositions.Columns["Pos"].Visible));
            // Runs CountTotalPL directly so the total label is recomputed; with the total off it
            // reads "Off".
            Ui.Do(() => Ui.Call(_app.Main, "CountTotalPL"));
            Assert.Equal("Off", Ui.Do(() => _app.Main.lbTotalGPL.Text));
            using (var file = File.OpenRead(PublicVar.ffnSettings))
            {
                // The column choices are saved as a Dictionary<string, bool> written by
                // DataContractSerializer to the settings file.
                var saved = (Dictionary<string, bool>)new DataContractSerializer(typeof(Dictionary<string, bool>)).ReadObject(file);
                Assert.False(saved["Last"]);
                Assert.True(saved["$NPL"]);
            }

            frm = Open<frmSetPosColumn>(Menu.Position_columns);
            Ui.Do(() =>
            {
                // Checks Last and the total again, so later tests see the default layout.
                frm.CheckedListBoxSet.SetItemChecked(frm.CheckedListBoxSet.Items.IndexOf("Last"), true);
                frm.chkShowTtlPnL.Checked = true;
                frm.btApply.PerformClick();
            });
            Ended(frm);
            Assert.True(Ui.Do(() => _app.Main.dgvPositions.Columns["Last"].Visible));
        }

        /// <summary>Presses key in the key cell of a row of the hot keys window; the cell's text.</summary>
        private static object Press(frmHotKeys frm, DataGridView grid, int row, Keys key)
        {
            // Column 3 is the key cell; the row is chosen by action, since the general grid has
            // one row per action in enum order.
            grid.CurrentCell = grid.Rows[row].Cells[3];
            Ui.Call(frm, "dgvHotKeys_KeyDown", grid, new KeyEventArgs(key));
            // Returns whatever the handler left in the cell: the key's text, or "" when it refused
            // or cleared the key.
            return grid.CurrentCell.Value;
        }

        private static DataGridViewRow AddDynamic(frmHotKeys frm, Act action, int parameter)
        {
            // Adds a row for the chosen action to the dynamic grid. The new row is the last one,
            // and its column 5 takes the parameter.
            frm.cboDynamicAction.SelectedValue = (int)action;
            frm.btAddDynamic.PerformClick();
            var row = frm.dgvHotKeysDynamic.Rows[frm.dgvHotKeysDynamic.Rows.Count - 1];
            row.Cells[5].Value = parameter;
            return row;
        }

        [Fact]
        public void HotKeys_RecordedAndSaved_MarketAndLimitAtBidKeysSend()
        {
            var frm = Open<frmHotKeys>(Menu.Hot_keys);
            var gen = frm.dgvHotKeysGen;
            // F2 goes on the Buy Mkt row first. Giving F2 to Sell Mkt then raises the "already
            // exist or reserved" box, so that press is posted.
            Ui.Do(() => { frm.chkHotKeys.Checked = true; Press(frm, gen, (int)Act.Go_Buy_Mkt, Keys.F2); });
            Ui.Post(() => Press(frm, gen, (int)Act.Go_Sell_Mkt, Keys.F2));
            CloseMessage("HotKey 'F2' already exist or reserved.");
            Ui.Do(() =>
            {
                // The user's tenth row picks its exchange as any other row does.
                while (frm.dgvHotKeysDynamic.Rows.Count < 9)
                    AddDynamic(frm, Act.Set_Shares_Qty_Only, 0);
                var row = AddDynamic(frm, Act.Go_Sell_Lmt_Bid_plus_CENTS, 5);
                Press(frm, frm.dgvHotKeysDynamic, row.Index, Keys.F3 | Keys.Shift);
                // Starting an edit of column 2, the exchange cell, opens the form's exchange menu;
                // picking NSDQ through ExchSelected sets the row's exchange.
                Ui.Call(frm, "dgvHotKeys_CellBeginEdit", frm.dgvHotKeysDynamic, new DataGridViewCellCancelEventArgs(2, row.Index));
                var menu = Ui.Field<ContextMenuStrip>(frm, "_DynCntxMnu");
                Ui.Call(frm, "ExchSelected", menu, new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().First(i => i.Text == "NSDQ")));
                menu.Close();
                frm.btApply.PerformClick();
            });
            Ended(frm);
            var saved = ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnHotKeysDyn).Rows.Cast<DataRow>().Last();
            // The saved last dynamic row holds its action, exchange NSDQ, key Shift+F3, True in
            // column 4, and 5 cents as its parameter.
            Assert.Equal("Go_Sell_Lmt_Bid_plus_CENTS NSDQ Shift+F3 True 5", string.Join(" ", saved[0], saved[2], saved[3], saved[4], saved[5]));
            Assert.Equal("F2", ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnHotKeysGen).Rows[(int)Act.Go_Buy_Mkt][3]);

            // The same keys in a version 7 file, which has no short-market row: upgraded, they still act.
            var v7 = ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnHotKeysGen);
            // Makes a version 7 file by dropping the Go_Short_Mkt row and naming the table
            // HotKeys7, then reloads it through Load_DtHotKeys.
            v7.Rows.RemoveAt((int)Act.Go_Short_Mkt);
            v7.TableName = "HotKeys7";
            ClsDataTableHelper.XmlFileSaveDataTable(ref v7, PublicVar.ffnHotKeysGen);
            Ui.Do(() => Ui.Call(_app.Main, "Load_DtHotKeys"));
            var upgraded = Ui.Field<DataTable>(_app.Main, "dtHotKeysGen").Rows.Cast<DataRow>();
            // After the upgrade the first 12 rows again carry the action names in enum order, with
            // column 1 equal to each row's index.
            Assert.Equal(Enum.GetNames(typeof(Act)).Take(12), upgraded.Select(r => (string)r[0]));
            Assert.Equal(Enumerable.Range(0, 12), upgraded.Select(r => (int)r[1]));

            Ticket("MSFT");
            var log = LogFromNow();
            Ui.Do(() => _app.Main.nud_Quantity.Value = 30);
            Key(Keys.F2);
            // F2 sends a 30-share MSFT market buy on ARCA.
            Ui.Until(() => log().Contains("New MSFT B 30 type MARKET price 0 lmt2 0 (exch ARCA)"));
            Key(Keys.F3 | Keys.Shift);
            // Shift+F3 sends a sell limit at the bid plus the row's 5 cents, on the row's NSDQ.
            Ui.Until(() => log().Contains("New MSFT S 30 type LIMIT price 410.1 lmt2 0 (exch NSDQ)"));
            Assert.Empty(_app.Errors);
        }

        [Fact]
        public void HotKeys_NumPadReservedAndBackClears_EachKindOfKeyActs_MasterSwitchOffSilencesThem()
        {
            var frm = Open<frmHotKeys>(Menu.Hot_keys);
            var gen = frm.dgvHotKeysGen;
            // NumPad5 is refused while number-pad quantity keys are still off, and the refusal
            // raises a box, so the press is posted.
            Ui.Post(() => Press(frm, gen, (int)Act.Go_Cancel_All_Orders, Keys.NumPad5));
            CloseMessage("HotKey 'NumPad5' already exist or reserved.");
            Ui.Do(() =>
            {
                frm.chkHotKeys.Checked = true;
                frm.chkNumPadQtyHotKeys.Checked = true;
                // Back clears the key it was given. F11 on the LeftRightArrows_CENTS row leaves
                // the cell empty.
                Assert.Equal("F11", Press(frm, gen, (int)Act.Go_Cancel_All_Orders, Keys.F11));
                Assert.Equal("", Press(frm, gen, (int)Act.Go_Cancel_All_Orders, Keys.Back));
                Assert.Equal("", Press(frm, gen, (int)Act.LeftRightArrows_CENTS, Keys.F11));
                // A key with modifiers is shown in the cell as the modifiers followed by "+F7".
                Assert.Equal("Shift, Control+F7", Press(frm, gen, (int)Act.Go_Cancel_Last_Order, Keys.F7 | Keys.Control | Keys.Shift));
                Press(frm, gen, (int)Act.Load_Buy_Lmt, Keys.F8);
                // A dynamic Set_Shares_Qty_Only row with parameter 700 gets F9.
                Press(frm, frm.dgvHotKeysDynamic, AddDynamic(frm, Act.Set_Shares_Qty_Only, 700).Index, Keys.F9);
                frm.btApply.PerformClick();
            });
            Ended(frm);

            Ticket("AAPL");
            // F8, the Load_Buy_Lmt key, fills the ticket with a buy limit at the current bid on
            // ARCA without sending it.
            Key(Keys.F8);
            double bid = Ui.Do(() => (double)Ui.Field<DataTable>(_app.Main, "dtQuotes").Rows.Find("AAPL")["Bid"]);
            Assert.Equal($"B LIMIT {bid:0.00} ARCA", Ui.Do(() => string.Join(" ", _app.Main.cboSide.SelectedValue, _app.Main.cboPriceType.SelectedItem, _app.Main.nud_Price.Value, _app.Main.cboExchange.Text)));
            var log = LogFromNow();
            Ui.Do(() => { _app.Main.nud_Quantity.Value = 100; _app.Main.btSendOrder.PerformClick(); });
            var orders = Ui.Field<DataTable>(_app.Main, "dtOrders");
            Ui.Until(() => Ui.Do(() => orders.Select("Symbol = 'AAPL' AND Status = 'New'").Length == 1));
            // The Ctrl+Shift+F7 key, set on the Go_Cancel_Last_Order row, cancels the limit order
            // just sent.
            Key(Keys.F7 | Keys.Control | Keys.Shift);
            Ui.Until(() => log().Contains($"Canceled AAPL B 100 type LIMIT price {bid}"));
            Key(Keys.F9);
            Assert.Equal(700, Ui.Do(() => _app.Main.nud_Quantity.Value));
            // With number-pad quantity keys on, NumPad4 sets the quantity to 400.
            Key(Keys.NumPad4);
            Assert.Equal(400, Ui.Do(() => _app.Main.nud_Quantity.Value));

            frm = Open<frmHotKeys>(Menu.Hot_keys);
            // Turns the master switch off; F9 then leaves the quantity at 400.
            Ui.Do(() => { frm.chkHotKeys.Checked = false; frm.btApply.PerformClick(); });
            Ended(frm);
            Key(Keys.F9);
            Assert.Equal(400, Ui.Do(() => _app.Main.nud_Quantity.Value));
        }

        [Fact]
        public void RiskManager_LimitsSaved_InMarketHoursALossPastTheLimitCoversAll()
        {
            Ticket("TSLA");
            var frm = Open<frmRisk>(Menu.Risk_manager);
            Ui.Do(() =>
            {
                // Sets a -5 limit on the Total_Unrealized row; saving writes it to the risk file
                // and to PublicVar.dicRisk.
                frm.dgvRisk.Rows[(int)ClsDataTableHelper.eMaxLoss.Total_Unrealized].Cells["MaxLoss"].Value = -5m;
                frm.BtSaveRisk.PerformClick();
            });
            Ended(frm);
            Assert.Equal(-5m, (decimal)ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnRisk).Rows[0]["MaxLoss"]);
            Assert.Equal(-5m, PublicVar.dicRisk[(int)ClsDataTableHelper.eMaxLoss.Total_Unrealized]);

            var log = LogFromNow();
            Ui.Do(() => { _app.Main.chkRiskManager.Checked = true; _app.Main.nud_Quantity.Value = 100; });
            // The risk manager acts only in market hours, so the hours are widened to the whole
            // day for this test.
            MarketHours(true);
            try
            {
                PublicVar._timeLastOrderSent = DateTime.MinValue;
                // Buys 100 TSLA at market; QuotesUntil then lowers the bid until the unrealized
                // loss passes -5 and a cover-all arrives.
                Ui.Do(() => _app.Main.btBuyMKT.PerformClick());
                QuotesUntil(log, "RECV Demo ch 22 CoverAllPositions", "TSLA", 249.90m, 250.10m);
            }
            finally
            {
                MarketHours(false);
                Ui.Do(() => _app.Main.chkRiskManager.Checked = false);
                // All limits go back to 0 so later tests meet no risk covers.
                Limits(0m, 0m, 0m);
            }
            Assert.Contains("Demo TSLA: position 100", log());
        }

        /// <summary>Saves the three limits through the risk manager window.</summary>
        private void Limits(decimal totalUnrealized, decimal totalPnL, decimal positionUnrealized)
        {
            var frm = Open<frmRisk>(Menu.Risk_manager);
            Ui.Do(() =>
            {
                // Pairs each limit with its row index, 0 to 2, in the order the parameters are
                // given.
                foreach (var limit in new[] { totalUnrealized, totalPnL, positionUnrealized }.Select((v, i) => new { v, i }))
                    frm.dgvRisk.Rows[limit.i].Cells["MaxLoss"].Value = limit.v;
                frm.BtSaveRisk.PerformClick();
            });
            Ended(frm);
        }

        [Fact]
        public void RiskManager_PositiveLimitAsked_OutsideMarketHoursNothing_PositionLimitCoversTheOnePosition()
        {
            var frm = Open<frmRisk>(Menu.Risk_manager);
            // A positive MaxLoss value asks for confirmation before saving.
            Ui.Do(() => frm.dgvRisk.Rows[(int)ClsDataTableHelper.eMaxLoss.Total_PnL].Cells["MaxLoss"].Value = 10m);
            Ui.Post(() => frm.BtSaveRisk.PerformClick());
            var box = _app.WaitForMessage();
            Assert.Contains("You have entered positive values of MaxLoss", Ui.Do(() => App.TextOf(box)));
            // Answering No leaves the window open and unsaved.
            Ui.Do(() => box.Controls.OfType<Button>().First(b => b.Text.Contains("No")).PerformClick());
            Assert.False(Ui.Do(() => frm.IsDisposed));
            Ui.Do(() => frm.Close());
            Ended(frm);

            // Only the per-position unrealized limit is set, to -1.
            Limits(0m, 0m, -1m);
            Ticket("SPY");
            var log = LogFromNow();
            Ui.Do(() => { _app.Main.chkRiskManager.Checked = true; _app.Main.nud_Quantity.Value = 100; });
            try
            {
                PublicVar._timeLastOrderSent = DateTime.MinValue;
                Ui.Do(() => _app.Main.btBuyMKT.PerformClick());
                Ui.Until(() => log().Contains("Filled SPY B 100"));
                var quotes = Ui.Field<DataTable>(_app.Main, "dtQuotes");
                _app.SetQuote("SPY", "SPY 520.30 520.20 520.22 0.80 S");
                // The 520.20 bid is a loss past -1 on the 100 shares, but outside market hours the
                // log must show no cover.
                Ui.Until(() => Ui.Do(() => (double)quotes.Rows.Find("SPY")["Bid"] == 520.20));
                Thread.Sleep(500);
                Assert.DoesNotContain("COVER", log());
                MarketHours(true);
                // Once in market hours, lower bids bring a channel 24 cover of SPY alone.
                QuotesUntil(log, "RECV Demo ch 24 CoverPosition \"SPY\"", "SPY", 520.20m, 520.22m);
            }
            finally
            {
                MarketHours(false);
                Ui.Do(() => _app.Main.chkRiskManager.Checked = false);
                Limits(0m, 0m, 0m);
            }
            // No channel 22 cover-all may appear, since only the position limit was set.
            Assert.DoesNotContain("ch 22", log());
        }

        /// <summary>
        /// Lowers the bid a cent a second until text is in the log: the risk manager checks at each
        /// quote, and holds a cover back for 5 s after the last one.
        /// </summary>
        private void QuotesUntil(Func<string> log, string text, string symbol, decimal bid, decimal ask)
        {
            // Runs at most 15 rounds and stops as soon as the text is logged. Round i sets both
            // last and bid to bid − i × 0.01; for example, a 249.90 bid gives 249.89 in round 1.
            for (int i = 1; i <= 15 && !log().Contains(text); i++)
            {
                // Invariant culture keeps the decimal point, whatever the machine's culture.
                _app.SetQuote(symbol, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {1} {2} 0", symbol, bid - i * 0.01m, ask));
                Thread.Sleep(1000);
            }
            // Fails if the text has not appeared after the last round.
            Assert.Contains(text, log());
        }

        private static void MarketHours(bool all)
        {
            var worker = PublicVar.oTimeWorker;
            // "all" sets the market to open at 00:00:00 and close at 23:59:59. Otherwise it
            // restores 9:30:02 to 15:59:58 through the time worker's private fields.
            worker.GetType().GetField("_MktOpenTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(worker, all ? TimeSpan.Zero : new TimeSpan(9, 30, 2));
            worker.GetType().GetField("_MktCloseTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(worker, all ? new TimeSpan(23, 59, 59) : new TimeSpan(15, 59, 58));
            // Waits until the worker's IsMktTime reflects the new hours.
            Ui.Until(() => PublicVar.oTimeWorker.IsMktTime == all);
        }

        [Fact]
        public void Basket_PastedRowsTraded_ExchangeFromTheList_BadRowReported()
        {
            _app.Connect();
            // The basket's exchange list: one symbol and its exchange per line.
            File.WriteAllText(PublicVar.AppPath + "bascketstock.txt", "SPY NYSE\nQQQ NSDQ\n");
            var frm = Open<frmBasket>(Menu.Basket);
            // A spreadsheet's copy reaches Mono's clipboard as text: a line a row, cells separated by tabs.
            Ui.Do(() => Clipboard.SetText("SPY\t10\tBuy\t\nQQQ\t20\tS\t445.5\nbad\trow\n"));
            Ui.Post(() => frm.btPaste.PerformClick());
            CloseMessage("Unrecognized data [bad\trow]");
            Ui.Until(() => Ui.Do(() => frm.dgvBasket.Rows.Count == 2));
            var log = LogFromNow();
            Ui.Do(() => frm.btBasketTrade.PerformClick());
            Ended(frm);
            // SPY has no price, so it goes out as a market order on exchange NYSEMOO, taken from
            // the list.
            Ui.Until(() => log().Contains("New SPY B 10 type MARKET price 0 lmt2 0 (exch NYSEMOO)"));
            // QQQ sells at its 445.5 limit on exchange NSDQLOO.
            Ui.Until(() => log().Contains("New QQQ S 20 type LIMIT price 445.5 lmt2 0 (exch NSDQLOO)"));
            // Deletes the exchange list so the next basket test starts without it.
            File.Delete(PublicVar.AppPath + "bascketstock.txt");
        }

        private static void Paste(frmBasket frm, string csv)
        {
            // Puts the text on the clipboard in CSV format as a UTF-8 stream; pasting is posted
            // because it may raise a message box.
            Ui.Do(() => Clipboard.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(Encoding.UTF8.GetBytes(csv))));
            Ui.Post(() => frm.btPaste.PerformClick());
        }

        [Fact]
        public void Basket_ChosenExchangeHiddenAndUnknownSide_OpeningKindsForNsdq_SymbolOffTheListSkipped()
        {
            _app.Connect();
            File.Delete(PublicVar.AppPath + "bascketstock.txt");
            var frm = Open<frmBasket>(Menu.Basket);
            // Data in a format of its own, not CSV, is rejected with a message.
            Ui.Do(() => Clipboard.SetData("RT test", "TSLA,5,sell,250.5"));
            Ui.Post(() => frm.btPaste.PerformClick());
            CloseMessage("Clipboard data does not seems to be copied from Excel!");
            // Of the three rows only "sell" is a known side; the checks below expect no 6-share
            // buy to go out.
            Paste(frm, "TSLA,5,sell,250.5\nTSLA,6,x,\nTSLA,7,,\n");
            Ui.Until(() => Ui.Do(() => frm.btBasketTrade.Enabled));
            var log = LogFromNow();
            Ui.Do(() =>
            {
                // With no list file the exchange-list option is disabled, and the exchange chosen
                // in the window applies to every row.
                Assert.False(frm.chkUseExchList.Enabled);
                frm.cboExchange.SelectedItem = "EDGX";
                frm.chkHidden.Checked = true;
                frm.btBasketTrade.PerformClick();
            });
            Ended(frm);
            // The hidden order carries its price negated (-250.5) and "hidden" in the log.
            Ui.Until(() => log().Contains("New TSLA S 5 type LIMIT price -250.5 lmt2 0 (exch EDGX, hidden)"));

            File.WriteAllText(PublicVar.AppPath + "bascketstock.txt", "QQQ NSDQ\nSPY NYSE\n");
            frm = Open<frmBasket>(Menu.Basket);
            Paste(frm, "QQQ,7,B,\nSPY,8,B,520\nMSFT,9,B,\n");
            Ui.Until(() => Ui.Do(() => frm.btBasketTrade.Enabled));
            // With the NSDQ opening option on, QQQ, listed on NSDQ and priced at market, goes out
            // as MARKET_OPG.
            Ui.Do(() => { frm.chkNSDQ_OPG.Checked = true; frm.btBasketTrade.PerformClick(); });
            Ended(frm);
            Ui.Until(() => log().Contains("New SPY B 8 type LIMIT price 520 lmt2 0 (exch NYSE)"));
            Assert.Contains("New QQQ B 7 type MARKET_OPG price 0 lmt2 0 (exch NSDQ)", log());
            Assert.DoesNotContain("TSLA B 6", log());
            // MSFT is not in the list file, so it is skipped.
            Assert.DoesNotContain("MSFT B 9", log());
            File.Delete(PublicVar.AppPath + "bascketstock.txt");
        }

        [Fact]
        public void Balance_ShowsTheServersBalanceRestrictionsAndBuyingPower()
        {
            _app.Disconnect();
            string users = Path.Combine(_app.Dir, "users.txt"), saved = File.ReadAllText(users);
            // Appends a Demo line with a -700 max loss and CoverAll as its action; the file is
            // restored right after the connect that reads it.
            File.AppendAllText(users, "\nDemo\tdemo\t100000\t50000\t90000\t2000000\t1000000\t-700\tCoverAll\t1500000\n");
            _app.Connect();
            File.WriteAllText(users, saved);
            Ui.Until(() => PublicVar.UsrRestrict.MaxLoss == -700);
            // The main window's buying power (Demo is not long-only) shows on the orders panel's bottom row.
            var m = _app.Main;
            Ui.Until(() => Ui.Do(() => m.lbRestBP.Visible));
            // Each label lies inside its parent's client area and clear of the orders grid.
            Assert.All(Ui.Do(() => new[] { m.lbTotalOBPTitle, m.lbTotalOBP, m.lbRestBP }.Select(l => l.Parent.ClientRectangle.Contains(l.Bounds) && !l.Bounds.IntersectsWith(m.dgvOrders.Bounds)).ToArray()), Assert.True);
            // A lower child index puts the title in front of the Hide filled check box.
            Assert.True(Ui.Do(() => m.lbTotalOBPTitle.Parent.Controls.GetChildIndex(m.lbTotalOBPTitle) < m.lbTotalOBPTitle.Parent.Controls.GetChildIndex(m.chkHideFilled)));
            var frm = Open<frmBalance>(Menu.Balance);
            Assert.Equal(new[] { "Demo", "25000.00", "50000", "90000", "100000", "-700", "CoverAll" },
                Ui.Do(() => new[] { frm.lblUser, frm.lblPrevBalance, frm.lblMaxOrdShrs, frm.lblMaxPosShrs, frm.lblMaxAccShrs, frm.lblMaxLoss, frm.lblMaxLossAction }.Select(l => l.Text).ToArray()));
            // The window's maximum buying power must match what the restrictions compute for the
            // current time.
            Assert.Equal(PublicVar.UsrRestrict.MaxBuyPowerByTime().ToString(), Ui.Do(() => frm.lblBuyPowerMax.Text));
            // Every text stands out from the window's background (the dark theme's white figures).
            Assert.All(Ui.Do(() => frm.Controls.OfType<Label>().Select(l => Math.Abs(l.ForeColor.GetBrightness() - l.BackColor.GetBrightness())).ToArray()), d => Assert.True(d > 0.4));
            Ui.Do(() => frm.Close());
            Ended(frm);
        }

        [Fact]
        public void NetPnLOnDates_ARowPerDateWithItsTotal()
        {
            string fills = Path.Combine(_app.Dir, "fills.txt");
            // The fills and locates files are kept and written back in finally, because the rows
            // added here would change other tests' figures.
            string kept = File.Exists(fills) ? File.ReadAllText(fills) : "";
            string locates = Path.Combine(_app.Dir, "locates.txt");
            string keptLocates = File.Exists(locates) ? File.ReadAllText(locates) : "";
            // The 2 January round trip grosses 50.00, less a 1.40 fee on 200 shares, giving 48.60.
            // On 3 January a 10-share short at 20 is bought back at 21 for -10.00, with a 0.14 fee
            // on 20 shares.
            File.AppendAllText(fills, "20240102 10:00:00 Demo AAPL B 100 10.00\n20240102 11:00:00 Demo AAPL S 100 10.50\n20240103 10:00:00 Demo MSFT T 10 20\n20240103 10:05:00 Demo MSFT B 10 21\n");
            // The 100-share MSFT locate at 0.02 costs 2.00, making 3 January's total -10.14 − 2.00
            // = -12.14.
            File.AppendAllText(locates, "20240103 09:00:00.000 Demo MSFT 100 0.02\n");
            try
            {
                _app.Connect();
                var frm = Open<frmNetPlOnDate>(Menu.Net_PnL_on_Date);
                Ui.Do(() =>
                {
                    frm.cldrFrom.Value = new DateTime(2024, 1, 1);
                    frm.cldrTo.Value = new DateTime(2024, 1, 31);
                    frm.btGetPlOnDate.PerformClick();
                });
                Ui.Until(() => Ui.Do(() => frm.dgvOnDatePl.Rows.Count == 2));
                // Each row is compared through its cells' formatted values: dd.MM.yy dates, with
                // negatives in parentheses.
                Assert.Equal(new[] { "02.01.24 48.60 50.00 1.40 0 48.60", "03.01.24 (10.14) (10.00) 0.14 (2.00) (12.14)" }, Ui.Do(() => frm.dgvOnDatePl.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", new[] { "ONDATE", "DAY_NET_PL", "DAY_GROSS_PL", "QFEE", "LCTCOST", "TOTAL P/L" }.Select(c => r.Cells[c].FormattedValue))).ToArray()));
                // A day without its overnight fee (DBNull) is bound again with NA as its total.
                Ui.Do(() => { PublicVar.dtStatistic.Rows[0]["OVERNIGHTFEE"] = DBNull.Value; frm.ConnectDataSource(); });
                Ui.Until(() => Ui.Do(() => frm.dgvOnDatePl.Rows.Count == 2 && "NA".Equals(frm.dgvOnDatePl.Rows[0].Cells["TOTAL P/L"].FormattedValue)));
                Ui.Do(() => frm.Close());
                Ended(frm);

                // Bytes that hold anything but a table build nothing, and the table comes back empty.
                var table = new DataTable();
                table.Columns.Add("A");
                table.Rows.Add("x");
                var other = new MemoryStream();
                // Serializes a Marker, whose serialization constructor sets Marker.Built, and
                // hands those bytes to the table deserializer.
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(other, new Marker());
                byte[] bytes = other.ToArray();
                ClsDataTableHelper.dt_DeserializationByteArray(ref table, ref bytes);
                // Built still false shows the Marker was never constructed.
                Assert.False(Marker.Built);
                Assert.Equal(0, table.Rows.Count);

                _app.Disconnect();
                frm = Open<frmNetPlOnDate>(Menu.Net_PnL_on_Date);
                // Disconnected, the request raises a message box instead of a query, so the click
                // is posted.
                Ui.Post(() => frm.btGetPlOnDate.PerformClick());
                CloseMessage("You are disconnected.");
                Ui.Do(() => frm.Close());
                Ended(frm);
            }
            finally
            {
                File.WriteAllText(fills, kept);
                File.WriteAllText(locates, keptLocates);
            }
        }

        /// <summary>
        /// Records through the static Built flag whether its serialization constructor ever ran;
        /// GetObjectData writes nothing.
        /// </summary>
        [Serializable]
        private class Marker : ISerializable
        {
            public static bool Built;

            public Marker()
            {
            }

            protected Marker(SerializationInfo info, StreamingContext context)
            {
                Built = true;
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }
        }

        [Fact]
        public void DefaultQuantity_FillsTheTicketAndIsKept()
        {
            var frm = Open<frmDefaultSettings>(Menu.Default);
            // Typed twice, as a user does: the box rewrites the first value when it is left.
            Ui.Do(() => { frm.Activate(); frm.nud_Quantity.Focus(); frm.nud_Quantity.Text = "7"; frm.btApply.Focus(); frm.nud_Quantity.Focus(); frm.nud_Quantity.Text = "300"; });
            Ui.Post(() => frm.btApply.PerformClick());
            CloseMessage("Default Order's qty is changed to 300");
            Ended(frm);
            // The closed menu shows its caption again.
            Ui.Until(() => Ui.Do(() => _app.Main.cboSettings.Text == "Settings"));
            try
            {
                // Reads DefaultOrderQty back from the registry through the form's own reader, with
                // 100 as its default.
                Assert.Equal(300, (int)Ui.Call(_app.Main, "GetIntRegestryParametrRT", "DefaultOrderQty", 100));
                Ticket("QQQ");
                Ui.Do(() =>
                {
                    // Sets the quantity to 1, then reselects the QQQ quote row; selecting it is
                    // expected to restore the default 300 in the ticket.
                    _app.Main.nud_Quantity.Value = 1;
                    _app.Main.dgvQuotes.ClearSelection();
                    _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == "QQQ").Selected = true;
                });
                Assert.Equal(300, Ui.Do(() => _app.Main.nud_Quantity.Value));
            }
            finally
            {
                // Puts the in-memory default back to 100 for later tests.
                PublicVar.defaultOrderQty = 100;
            }
        }
    }
}
