/*
 * End-to-end order tests that drive the main window through its own controls and handlers, then
 * check three things: the order lines the server writes to server.log, the orders and positions
 * tables, and the status texts. Every test first adds quotes for its own symbols through
 * Subscribe, so tests in the shared "app" collection do not disturb each other's rows. Orders go
 * out through Ticket, Send and Market, which reset the last-sent time so the one-order-a-second
 * check lets each one pass. The tests then poll with Ui.Until until the server's answer reaches
 * the grids. Settings flipped through reflection are put back in finally blocks, because the
 * window is shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PublicClassLibrary.GeneralClasses;

namespace RT.Tests
{
    /// <summary>
    /// Orders through the ticket, the orders and positions grids and the covers, against the
    /// stand-in. Each test trades its own symbols, which it adds to the stand-in's quotes file.
    /// </summary>
    [Collection("app")]
    public class OrdersTests
    {
        /// <summary>
        /// The shared application fixture for the "app" collection; every test in this class drives
        /// the same main window and the same server.
        /// </summary>
        private readonly App _app;

        public OrdersTests(App app)
        {
            _app = app;
        }

        /// <summary>
        /// Shorthand for the shared main form; all control access goes through Ui.Do.
        /// </summary>
        private frmClient M => _app.Main;

        /// <summary>Adds the symbols' quotes (last, bid, ask) to the stand-in, connects and subscribes them.</summary>
        private void Subscribe(params string[] quotes)
        {
            // Each quote string is "SYMBOL last bid ask". A change field of 0.10 and a trailing
            // "S" are added before it is handed to SetQuote, so "TKA 20.00 19.99 20.01" becomes
            // "TKA 20.00 19.99 20.01 0.10 S".
            foreach (var q in quotes)
                _app.SetQuote(q.Split(' ')[0], q + " 0.10 S");
            // Quotes are set before connecting, so the first subscription already sees them.
            _app.Connect();
            var symbols = quotes.Select(q => q.Split(' ')[0]).ToArray();
            foreach (var sym in symbols)
                Ui.Do(() => { M.tbSymbol.Text = sym; M.btSubscribe.PerformClick(); });
            // Waits until every symbol has a row in dtQuotes, found by its primary key; until then
            // later order tests would have no bid or ask to trade against.
            Ui.Until(() => Ui.Do(() => symbols.All(s => Ui.Field<DataTable>(M, "dtQuotes").Rows.Find(s) != null)));
        }

        /// <summary>Fills the ticket as a user does; the one-order-a-second rule is let pass.</summary>
        private void Ticket(string sym, string side, enmOrderPriceTypes type, int qty, decimal price = 0, decimal price2 = 0, bool hidden = false, string exchange = "ARCA")
        {
            // Setting the last-sent time to MinValue makes the next order look more than a second
            // after the previous one.
            PublicVar._timeLastOrderSent = DateTime.MinValue;
            Ui.Do(() =>
            {
                M.tbSymbol.Text = sym;
                M.cboSide.SelectedValue = side;
                M.cboPriceType.SelectedItem = type;
                // The exchange box is left alone for MARKET_CLO and LIMIT_OPG; the tests expect
                // those to go out on NYSE whatever is chosen.
                if (type != enmOrderPriceTypes.MARKET_CLO && type != enmOrderPriceTypes.LIMIT_OPG)
                    M.cboExchange.SelectedItem = exchange;
                M.nud_Quantity.Value = qty;
                M.chkHidden.Checked = hidden;
                // A zero price or second price leaves the box at its current value, so market
                // orders keep whatever price was last typed.
                if (price != 0)
                    M.nud_Price.Value = price;
                if (price2 != 0)
                    M.nud_LimitPrice4StopLimit.Value = price2;
            });
        }

        /// <summary>
        /// Fills the ticket through Ticket, which also clears the rate limit, and then clicks Send.
        /// Hidden and exchange keep their defaults, so use Ticket directly to set them.
        /// </summary>
        private void Send(string sym, string side, enmOrderPriceTypes type, int qty, decimal price = 0, decimal price2 = 0)
        {
            Ticket(sym, side, type, qty, price, price2);
            Ui.Do(() => M.btSendOrder.PerformClick());
        }

        /// <summary>Buy MKT or Sell MKT for the symbol and quantity.</summary>
        private void Market(string sym, int qty, bool buy)
        {
            // Repeats the rate-limit reset because Market does not go through Ticket; side and
            // price type come from the button that is clicked.
            PublicVar._timeLastOrderSent = DateTime.MinValue;
            Ui.Do(() =>
            {
                M.tbSymbol.Text = sym;
                M.nud_Quantity.Value = qty;
                (buy ? M.btBuyMKT : M.btSellMKT).PerformClick();
            });
        }

        /// <summary>The symbol's order rows, oldest first.</summary>
        private DataRow[] OrdersOf(string sym)
        {
            // Rows are read from the window's private dtOrders table in table order, so index 0 is
            // the symbol's first order.
            return Ui.Do(() => Ui.Field<DataTable>(M, "dtOrders").Rows.Cast<DataRow>().Where(r => (string)r["Symbol"] == sym).ToArray());
        }

        /// <summary>
        /// Returns "" while the symbol has n or fewer rows, so an Until poll on a row that has not
        /// arrived yet keeps waiting instead of throwing.
        /// </summary>
        private string StatusOf(string sym, int n) => Ui.Do(() => OrdersOf(sym).Length > n ? (string)OrdersOf(sym)[n]["Status"] : "");

        /// <summary>
        /// Finds the position by symbol through dtPositions' primary key; null when the symbol has
        /// never had a position row.
        /// </summary>
        private DataRow Position(string sym) => Ui.Do(() => Ui.Field<DataTable>(M, "dtPositions").Rows.Find(sym));

        /// <summary>
        /// Treats a missing position row as flat (0).
        /// </summary>
        private int Pos(string sym) => Ui.Do(() => Position(sym) == null ? 0 : (int)Position(sym)["Pos"]);

        /// <summary>
        /// Reads the server's whole log on each call; every check searches it from the start.
        /// </summary>
        private string ServerLog() => File.ReadAllText(Path.Combine(_app.Dir, "server.log"));

        /// <summary>
        /// Polls until the server has logged the order payload on channel 6. Callers pass verbatim
        /// strings, so \t is matched as the two characters the log writes, not as a tab.
        /// </summary>
        private void Received(string payload) => Ui.Until(() => ServerLog().Contains("ch 6 OrderExecution \"" + payload + "\""));

        /// <summary>
        /// Writes a private instance member: it tries a property first and falls back to a field of
        /// that name. A name that is neither ends in a NullReferenceException from the null
        /// FieldInfo.
        /// </summary>
        private static void SetMember(object owner, string name, object value)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var property = owner.GetType().GetProperty(name, flags);
            if (property != null)
                property.SetValue(owner, value);
            else
                owner.GetType().GetField(name, flags).SetValue(owner, value);
        }

        /// <summary>
        /// Finds the box's Yes button by its text with any mnemonic ampersand removed.
        /// </summary>
        private static void ClickYes(Form box) => Ui.Do(() => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());

        /// <summary>A mouse click on a cell of the order's row in the orders grid.</summary>
        private void ClickOrder(string id, string column, MouseButtons button)
        {
            // Locates the grid row by its _ClOrderId cell, not by position, because hidden or
            // re-sorted rows shift the indexes, and passes that row index to the form's
            // dgvOrders_MouseClick handler.
            Ui.Do(() => Ui.ClickCell(M, M.dgvOrders, "dgvOrders_MouseClick", M.dgvOrders.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["_ClOrderId"].Value == id).Index, column, button));
        }

        [Fact]
        public void Ticket_SendsEachPriceTypeWithItsFields_MarketButtons_Enter_OneOrderASecond()
        {
            // Each step below sends one price type and waits for its exact payload. The fields are
            // symbol, side, quantity, exchange, a field that varies with the type, price and
            // second price. The hidden limit's price goes out negated (-19.5).
            Subscribe("TKA 20.00 19.99 20.01");
            Ticket("TKA", "B", enmOrderPriceTypes.LIMIT, 100, 19.50m, hidden: true);
            Ui.Do(() => M.btSendOrder.PerformClick());
            Received(@"TKA\tB\t100\tARCA\t5\t-19.5\t");
            Send("TKA", "S", enmOrderPriceTypes.STOP, 110, 19.00m);
            Received(@"TKA\tS\t110\tARCA\t100\t19.00\t");
            // The exchange argument here is EDGX, and the payload expects it back; the
            // STOP_LIMIT's second price fills the last field.
            Ticket("TKA", "T", enmOrderPriceTypes.STOP_LIMIT, 120, 19.00m, 18.90m, exchange: "EDGX");
            Ui.Do(() => M.btSendOrder.PerformClick());
            Received(@"TKA\tT\t120\tEDGX\t101\t19.00\t18.90");
            // MARKET_CLO and the LIMIT_OPG that follows skip the exchange box in Ticket, and the
            // server receives NYSE for both.
            Send("TKA", "B", enmOrderPriceTypes.MARKET_CLO, 130);
            Received(@"TKA\tB\t130\tNYSE\t2\t\t");
            Send("TKA", "B", enmOrderPriceTypes.LIMIT_OPG, 140, 19.80m);
            Received(@"TKA\tB\t140\tNYSE\t-5\t19.80\t");
            Send("TKA", "S", enmOrderPriceTypes.MARKET_OPG, 150);
            Received(@"TKA\tS\t150\tARCA\t-1\t\t");
            Market("TKA", 160, true);
            Received(@"TKA\tB\t160\tARCA\t1\t\t");
            Market("TKA", 170, false);
            Received(@"TKA\tS\t170\tARCA\t1\t\t");

            Ticket("TKA", "B", enmOrderPriceTypes.LIMIT, 180, 19.70m);
            // Sending on Enter is off by default. It is switched on only for this key press and
            // switched off in finally, so other tests that press keys are not affected.
            SetMember(M, "EnableSendOrderByEnter", true);
            try
            {
                Ui.Do(() => { M.Activate(); M.nud_Price.Focus(); });
                // Calls the form's KeyDown handler directly with Enter while the price box has
                // focus, as a key press would reach it.
                Ui.Do(() => Ui.Call(M, "frmClient_KeyDown", M, new KeyEventArgs(Keys.Enter)));
            }
            finally
            {
                SetMember(M, "EnableSendOrderByEnter", false);
            }
            Received(@"TKA\tB\t180\tARCA\t5\t19.70\t");

            // A quantity typed below the box's minimum after the box rewrote its own text: the
            // minimum shows and goes out (Mono kept showing 0 and sent the old value).
            Ticket("TKA", "B", enmOrderPriceTypes.LIMIT, 100, 19.70m);
            // The text is set twice to reproduce the box rewriting its own text. Buy MKT then
            // reads the quantity, which is expected to have risen to the box's minimum of 1.
            Ui.Do(() => { M.Activate(); M.nud_Quantity.Focus(); M.nud_Quantity.Text = "170"; M.nud_Quantity.Text = "0"; M.btBuyMKT.PerformClick(); });
            Received(@"TKA\tB\t1\tARCA\t1\t\t");
            Assert.Equal("1", Ui.Do(() => M.nud_Quantity.Text));

            // A second order within the second is refused and never sent.
            Ui.Do(() => { M.nud_Quantity.Value = 190; M.btBuyMKT.PerformClick(); });
            Assert.StartsWith("Warning!!! Order skipped: B 190 TKA", Ui.Do(() => M.lblStatus.Text));
            Assert.Contains("Do not send orders more than 1 order per second.", Ui.Do(() => M.rtb_inMsg.Text));
            // The log must hold no 190-share buy, which proves the refused order was never sent
            // rather than rejected by the server.
            Assert.DoesNotContain(@"TKA\tB\t190", ServerLog());
            // _app.Errors is expected to stay empty through all of the above.
            Assert.Empty(_app.Errors);
        }

        [Fact]
        public void Restrictions_FromTheUsersFile_RefuseAnOrderOverALimitWithItsMessage()
        {
            // The users file is saved first and written back in finally, because the fixture's
            // server is shared by later tests.
            string users = Path.Combine(_app.Dir, "users.txt");
            string saved = File.ReadAllText(users);
            Subscribe("RSA 10.00 9.99 10.01");
            try
            {
                // Drops every existing Demo line and appends one with 500 and 1000 in its last two
                // fields; the Until below expects these to become MaxOrdShares and MaxPosShares.
                File.WriteAllLines(users, File.ReadAllLines(users).Where(l => !l.StartsWith("Demo\t")).Concat(new[] { "Demo\tdemo\t0\t500\t1000" }));
                // Reconnecting makes the restrictions be read again. The Until waits for both
                // limits, since orders sent earlier would be checked against the old ones.
                _app.Disconnect();
                _app.Connect();
                Ui.Until(() => PublicVar.UsrRestrict.MaxOrdShares == 500 && PublicVar.UsrRestrict.MaxPosShares == 1000);

                // 600 shares is over the 500 order limit, so the client refuses the order before
                // sending it.
                Market("RSA", 600, true);
                Assert.StartsWith("Order is not sent: B 600 RSA", Ui.Do(() => M.lblStatus.Text));
                Assert.Contains("CUR:  Order's qty shares exeeded. Order Side B [order shares=600] > [max order Shares=500]", Ui.Do(() => M.rtb_inMsg.Text));

                // A resting buy limit counts toward the position limit: 400 held + 400 pending + 400 > 1000.
                Send("RSA", "B", enmOrderPriceTypes.LIMIT, 400, 9.00m);
                // The resting limit must be New before the market buy, or the pending 400 would
                // not count toward the future position.
                Ui.Until(() => StatusOf("RSA", 0) == "New");
                Market("RSA", 400, true);
                Ui.Until(() => Pos("RSA") == 400);
                // The second 400-share buy makes 400 held + 400 pending + 400 = 1200, over the
                // 1000 position limit, so it is refused with that breakdown in the message.
                Market("RSA", 400, true);
                Assert.Contains("CUR:  Position's qty shares exeeded. Order side B [FutureShares=1200] > [MaxPosShares=1000]. Pos in LONG [Pos=400]", Ui.Do(() => M.rtb_inMsg.Text));
                // A market order that only reduces the position is not checked.
                Market("RSA", 400, false);
                Ui.Until(() => Pos("RSA") == 0);
                // Exactly one 400-share buy with PriceType 1 exists. This shows the refused market
                // buy made no order row; the resting limit is a different price type.
                Assert.Equal(1, Ui.Do(() => OrdersOf("RSA").Count(r => (int)r["Qty"] == 400 && (string)r["Side"] == "B" && (int)r["PriceType"] == 1)));
                Assert.DoesNotContain(@"RSA\tB\t600", ServerLog());
            }
            finally
            {
                // Restores the original users file and reconnects, then waits until the order
                // limit is no longer 500, so later tests start with the old restrictions loaded.
                File.WriteAllText(users, saved);
                _app.Disconnect();
                _app.Connect();
                Ui.Until(() => PublicVar.UsrRestrict.MaxOrdShares != 500);
            }
        }

        [Fact]
        public void OrdersGrid_NewThenFilledAtTheQuote_WithSound_OpenCount_HideFilled_Snapshot()
        {
            // The open-orders count is read first, and the checks below are relative to it,
            // because earlier tests may have left orders open.
            Subscribe("OGA 30.00 29.98 30.02");
            int open = Ui.Do(() => int.Parse(M.lblOpenOrdersQtty.Text));
            // Reaches the private audio object and clears its m_Player field. A non-null value
            // later is taken as proof that a sound was set up to play.
            var audio = Ui.Field<object>(M, "_audio");
            var player = audio.GetType().GetField("m_Player", BindingFlags.Instance | BindingFlags.NonPublic);
            player.SetValue(audio, null);
            // Sound must be on for the fill to play; the New status alone is expected to leave the
            // player null.
            Ui.Do(() => M.chkSoundOn.Checked = true);

            Send("OGA", "B", enmOrderPriceTypes.LIMIT, 100, 29.90m);
            Ui.Until(() => StatusOf("OGA", 0) == "New");
            Assert.Equal(open + 1, Ui.Do(() => int.Parse(M.lblOpenOrdersQtty.Text)));
            Assert.Null(player.GetValue(audio));

            // Moving the ask to 29.89, below the 29.90 buy limit, makes the order fill at the
            // quote.
            _app.SetQuote("OGA", "OGA 29.88 29.85 29.89 -0.12 S");
            Ui.Until(() => StatusOf("OGA", 0) == "Filled");
            var row = OrdersOf("OGA")[0];
            // Filled at the ask: 100 shares, none left, 100 executed, average 29.89, cost 100 ×
            // 29.89 = 2989.
            Assert.Equal("100 0 100 29.89 2989", Ui.Do(() => string.Join(" ", row["Qty"], row["LvsQty"], row["_ExeQty"], row["AvrPrice"], row["_ExeCost"])));
            Assert.Equal(open, Ui.Do(() => int.Parse(M.lblOpenOrdersQtty.Text)));
            Assert.NotNull(player.GetValue(audio));

            // Checks the grid's visible rows rather than the table, because Hide filled filters
            // the view and not dtOrders.
            Func<bool> shown = () => Ui.Do(() => M.dgvOrders.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Symbol"].Value == "OGA"));
            Ui.Do(() => M.chkHideFilled.Checked = true);
            Assert.False(shown());
            Ui.Do(() => M.chkHideFilled.Checked = false);
            Assert.True(shown());

            // After a reconnect the grid is rebuilt from the server's snapshot.
            var before = Ui.Field<DataTable>(M, "dtOrders");
            _app.Disconnect();
            _app.Connect();
            // A new DataTable instance proves the table was rebuilt from the snapshot, and the
            // filled row and the 100 long must be back in it.
            Ui.Until(() => Ui.Field<DataTable>(M, "dtOrders") != before && StatusOf("OGA", 0) == "Filled" && shown());
            Assert.Equal(100, Pos("OGA"));
        }

        [Fact]
        public void Cancel_FromTheRowMenu_BySymbol_ByAClickOnTheSymbol_AndCancelAll()
        {
            // Five 40.00 buy limits, all well below the quotes so they stay New: two on CXA, two
            // on CXB, one on CXC. Hide filled is on, so cancelled rows drop out of the view.
            Subscribe("CXA 50.00 49.98 50.02", "CXB 60.00 59.98 60.02", "CXC 70.00 69.98 70.02");
            Ui.Do(() => M.chkHideFilled.Checked = true);
            foreach (var sym in new[] { "CXA", "CXA", "CXB", "CXB", "CXC" })
                Send(sym, "B", enmOrderPriceTypes.LIMIT, 100, 40.00m);
            Ui.Until(() => StatusOf("CXA", 1) == "New" && StatusOf("CXB", 1) == "New" && StatusOf("CXC", 0) == "New");
            // ids follows the order of the symbols and then of each symbol's rows: ids[0] and
            // ids[1] are CXA's, ids[2] is CXB's first order.
            var ids = new[] { "CXA", "CXB", "CXC" }.SelectMany(s => OrdersOf(s)).Select(r => Ui.Do(() => (string)r["_ClOrderId"])).ToArray();

            // A right-click on the Side cell fills the row menu; its cancel item names side,
            // price, type and symbol of that one order.
            ClickOrder(ids[0], "Side", MouseButtons.Right);
            Assert.Equal("Cancel B $40 LIMIT Order for Symbol CXA", Ui.Do(() => Ui.Field<ToolStripMenuItem>(M, "mnu_dgvOrders_CancelOrder").Text));
            Ui.Do(() => Ui.Field<ToolStripMenuItem>(M, "mnu_dgvOrders_CancelOrder").PerformClick());
            Ui.Until(() => StatusOf("CXA", 0) == "Canceled");
            // Only the clicked order is cancelled; CXA's second order is still New.
            Assert.Equal("New", StatusOf("CXA", 1));

            // A left click on the Symbol cell cancels that row's order, here CXA's second.
            ClickOrder(ids[1], "Symbol", MouseButtons.Left);
            Ui.Until(() => StatusOf("CXA", 1) == "Canceled");

            // A later right-click's menu shows its items too (Mono drew reused ones blank).
            ClickOrder(ids[2], "Side", MouseButtons.Right);
            Assert.True(Ui.Do(() => Ui.Field<ToolStripMenuItem>(M, "mnu_dgvOrders_CancelAllOrderBySymbol").Visible));
            // Cancel-all-by-symbol, taken from a CXB row's menu, cancels both CXB orders and
            // leaves CXC alone.
            Ui.Do(() => Ui.Field<ToolStripMenuItem>(M, "mnu_dgvOrders_CancelAllOrderBySymbol").PerformClick());
            Ui.Until(() => StatusOf("CXB", 0) == "Canceled" && StatusOf("CXB", 1) == "Canceled");
            Assert.Equal("New", StatusOf("CXC", 0));

            Ui.Do(() => M.btCancelAll.PerformClick());
            Ui.Until(() => StatusOf("CXC", 0) == "Canceled");
            // With Hide filled on, no CX row is left in the view once all are cancelled.
            Assert.DoesNotContain(Ui.Do(() => M.dgvOrders.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Symbol"].Value).ToArray()), s => s.StartsWith("CX"));
            // Switches Hide filled back off so later tests see every row.
            Ui.Do(() => M.chkHideFilled.Checked = false);
        }

        [Fact]
        public void Replace_FromTheReplaceBoxes_TakesTheServersNewIdEachTime_ThenFillsAtTheNewPrice()
        {
            Subscribe("RPA 40.00 39.98 40.02");
            Send("RPA", "S", enmOrderPriceTypes.LIMIT, 100, 41.00m);
            Ui.Until(() => StatusOf("RPA", 0) == "New");
            // The order id is read once here; each replace is then looked up under the id the
            // server hands back.
            string id = Ui.Do(() => (string)OrdersOf("RPA")[0]["_ClOrderId"]);

            // Selects the row holding the given id, then types price and quantity into the replace
            // boxes and clicks Replace.
            void Replace(string current, decimal price, int qty)
            {
                Ui.Do(() => M.dgvOrders.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["_ClOrderId"].Value == current).Selected = true);
                Ui.Do(() => { M.nudPriceReplace.Value = price; M.nudQtyReplace.Value = qty; M.btReplaceOrder.PerformClick(); });
            }

            Ui.Do(() => M.dgvOrders.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["_ClOrderId"].Value == id).Selected = true);
            // Selecting a LIMIT order shows the Replace button, loads the order's 41 price and 100
            // quantity, and keeps the second-price box hidden.
            Assert.Equal("True 41 100 False", Ui.Do(() => string.Join(" ", M.btReplaceOrder.Visible, M.nudPriceReplace.Value, M.nudQtyReplace.Value, M.nudLmtPrice2Replace.Visible)));
            Replace(id, 41.50m, 150);
            Ui.Until(() => StatusOf("RPA", 0) == "Replaced");
            // After the first replace the row carries the server's new id, the old one with "|1#"
            // added, together with the new 41.5 price and 150 quantity.
            Assert.Equal(id + "|1# 41.5 150", Ui.Do(() => string.Join(" ", OrdersOf("RPA")[0]["_ClOrderId"], OrdersOf("RPA")[0]["SetPrice"], OrdersOf("RPA")[0]["Qty"])));
            // The second replace has to use the new id; it yields "|1#|2#" and still a single row
            // for the symbol.
            Replace(id + "|1#", 41.20m, 150);
            Ui.Until(() => Ui.Do(() => (string)OrdersOf("RPA")[0]["_ClOrderId"]) == id + "|1#|2#");
            Assert.Single(OrdersOf("RPA"));

            // A bid of 41.20 meets the sell limit, so it fills at 41.20 and leaves a short of 150.
            _app.SetQuote("RPA", "RPA 41.20 41.20 41.24 1.30 S");
            Ui.Until(() => StatusOf("RPA", 0) == "Filled");
            Assert.Equal(-150, Pos("RPA"));
            Assert.Equal(41.2, Ui.Do(() => (double)OrdersOf("RPA")[0]["AvrPrice"]));
        }

        [Fact]
        public void Positions_AveragePriceAndPnLFromFillsFeeAndQuotes_Totals_HideClosed_Sort()
        {
            Subscribe("PLA 10.00 9.99 10.01", "PLB 50.00 49.95 50.05");
            // A T-side market order for 200 PLB: the position check below expects it as a short of
            // -200.
            Ticket("PLB", "T", enmOrderPriceTypes.MARKET, 200);
            Ui.Do(() => M.btSendOrder.PerformClick());
            Market("PLA", 100, true);
            Ui.Until(() => Pos("PLA") == 100 && Pos("PLB") == -200);
            _app.SetQuote("PLA", "PLA 10.20 10.19 10.21 0.20 S");
            // Waits until PLA's Last shows 10.20, so the next buy fills at the new ask of 10.21.
            Ui.Until(() => Ui.Do(() => (double)Position("PLA")["Last"]) == 10.20);
            // The server's order times have whole seconds, and the average takes the newest fills.
            System.Threading.Thread.Sleep(1000);
            Market("PLA", 100, true);
            Ui.Until(() => Pos("PLA") == 200);
            Market("PLA", 50, false);
            _app.SetQuote("PLB", "PLB 49.50 49.45 49.55 -0.50 S");
            Ui.Until(() => Pos("PLA") == 150 && Ui.Do(() => (double)Position("PLB")["Last"]) == 49.50);

            // PLA: bought 100 @ 10.01 and 100 @ 10.21, sold 50 @ 10.19. The open 150 are the newest
            // buys: (100 x 10.21 + 50 x 10.01) / 150. Valued at the bid 10.19: 509.50 - 2022 +
            // 1528.50 = 16.00 gross, less 250 shares x 0.007 fee = 14.25 net.
            // PLB: short 200 @ 49.95, valued at the ask 49.55: 9990 - 9910 = 80.00, less 1.40.
            string Figures(string sym) => Ui.Do(() => string.Join(" ", new[] { "Pos", "PosAvgPrc", "$GPL", "$NPL", "$Unreal" }.Select(c => Math.Round(Convert.ToDouble(Position(sym)[c]), 4))));
            // $Unreal for PLA is (10.19 − 10.1433) × 150 ≈ 7. For PLB it is the same 80 as gross,
            // and net is 80 − 1.40 = 78.6.
            Assert.Equal("150 10.1433 16 14.25 7", Figures("PLA"));
            Assert.Equal("-200 49.95 80 78.6 80", Figures("PLB"));
            // Sums a column over all of dtPositions, closed rows and other tests' positions
            // included, as the totals labels are expected to.
            double Sum(string c) => Ui.Do(() => Ui.Field<DataTable>(M, "dtPositions").Rows.Cast<DataRow>().Sum(r => (double)r[c]));
            // The label format shows negatives in parentheses and zero as "0".
            Assert.Equal(Math.Round(Sum("$GPL"), 2).ToString("0.00;(0.00);0"), Ui.Do(() => M.lbTotalGPL.Text));
            Assert.Equal(Math.Round(Sum("$NPL"), 2).ToString("0.00;(0.00);0"), Ui.Do(() => M.lbTotalNPL.Text));

            // Closed positions hide. A position that comes back into view, before the current row,
            // leaves the ticket as the user set it.
            Market("PLB", 200, true);
            Ui.Until(() => Pos("PLB") == 0);
            Ui.Do(() => M.chkHideClosed.Checked = true);
            Func<string[]> shown = () => Ui.Do(() => M.dgvPositions.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Sym"].Value).ToArray());
            Assert.DoesNotContain("PLB", shown());
            // PLA is made the current position row and PLB the selected quote. The sell of 100
            // then reopens PLB before PLA in the grid.
            Ui.Do(() => M.dgvPositions.CurrentCell = M.dgvPositions.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == "PLA").Cells["Sym"]);
            Ui.Do(() => M.dgvQuotes.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == "PLB").Selected = true);
            Market("PLB", 100, false);
            Ui.Until(() => shown().Contains("PLB"));
            // The ticket keeps the PLB from the quote selection, and no position row ends up
            // selected by the returning row.
            Assert.Equal("PLB 0", Ui.Do(() => M.tbSymbol.Text + " " + M.dgvPositions.SelectedRows.Count));

            // Sorts by calling the header-click handler with row index -1, the header row, for the
            // named column.
            Action<string> sortBy = c => Ui.Do(() => Ui.Call(M, "dgvPositions_ColumnHeaderMouseClick", M.dgvPositions, new DataGridViewCellMouseEventArgs(M.dgvPositions.Columns[c].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
            sortBy("Pos");
            var pos = Ui.Do(() => M.dgvPositions.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["Pos"].Value).ToArray());
            // After a click on Pos the shown positions are expected in ascending order.
            Assert.Equal(pos.OrderBy(p => p).ToArray(), pos);
            sortBy("Sym");
            // After a click on Sym the symbols are expected in descending ordinal order.
            Assert.Equal(shown().OrderByDescending(s => s, StringComparer.Ordinal).ToArray(), shown());
            // Switches Hide closed back off so later tests see every position.
            Ui.Do(() => M.chkHideClosed.Checked = false);
        }

        [Fact]
        public void Cover_OnePositionFromItsMenu_NoCoverAgainWithin5Seconds_APercentageByHotKey_ThenAll()
        {
            Subscribe("CVA 15.00 14.99 15.01", "CVB 25.00 24.99 25.01", "CVC 35.00 34.99 35.01");
            Market("CVA", 100, true);
            Market("CVB", 100, false);
            Market("CVC", 300, true);
            Ui.Until(() => Pos("CVA") == 100 && Pos("CVB") == -100 && Pos("CVC") == 300);
            // Per-symbol cover times, read from the form's private dictionary.
            var covered = Ui.Field<Dictionary<string, DateTime>>(M, "dicCoveredPosition");
            // Clears the per-symbol cover times and moves the last cover-all 15 s into the past,
            // so a cover is allowed right now.
            Action allowCover = () => Ui.Do(() => { covered.Clear(); SetMember(M, "_lastCoverAllTime", DateTime.Now.AddSeconds(-15)); });
            // Right-clicks the symbol's Sym cell in the positions grid and returns the Cover item
            // of the menu that opens.
            Func<string, ToolStripMenuItem> rightClick = sym => Ui.Do(() =>
            {
                var row = M.dgvPositions.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == sym);
                Ui.ClickCell(M, M.dgvPositions, "dgvPositions_MouseClick", row.Index, "Sym", MouseButtons.Right);
                return Ui.Field<ToolStripMenuItem>(M, "mnu_dgvPositions_CoverPos");
            });
            allowCover();

            // Each right-click's menu shows its item (Mono drew a reused one blank).
            Ui.Do(() => ((ToolStripDropDown)rightClick("CVA").Owner).Close());
            var cover = rightClick("CVB");
            Assert.True(Ui.Do(() => cover.Visible && cover.Text == "Cover 100 'CVB' by MKT Order"));
            // Posted, so the test can go on to wait for the confirmation box the MouseUp handler
            // raises.
            Ui.Post(() => Ui.Call(M, "mnu_dgvPositions_CoverPos_MouseUp", cover, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            var box = _app.WaitForMessage();
            Assert.Contains("Are you sure to cover position 'CVB' ?", Ui.Do(() => App.TextOf(box)));
            ClickYes(box);
            Ui.Until(() => Pos("CVB") == 0);

            // Right after CVB's cover, Cover All is expected to answer "Please try again after"
            // and leave CVA's 100 untouched.
            Ui.Post(() => M.btCoverAllMkt.PerformClick());
            box = _app.WaitForMessage();
            Assert.Contains("Please try again after", Ui.Do(() => App.TextOf(box)));
            Ui.Do(() => box.Close());
            Assert.Equal(100, Pos("CVA"));

            // Builds a hot-key row from the general hot-key table's layout: column 1 holds the
            // action and column 5 the parameter, here 50 percent.
            var key = ClsDataTableHelper.CreateDtHotKeysGen().NewRow();
            key[1] = (int)ClsDataTableHelper.eActHK.Go_Cover_Pos_partly_Mkt_PCT;
            key[5] = 50;
            PublicVar.dicHotKeys["F9"] = key;
            // Trade hot keys are enabled only for this press. The flag and the F9 entry are
            // removed in finally, since the dictionary is global.
            SetMember(M, "EnableTradeHotKeys", true);
            try
            {
                Ui.Do(() => M.dgvPositions.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Sym"].Value == "CVC").Selected = true);
                Ui.Do(() => Ui.Call(M, "frmClient_KeyDown", M, new KeyEventArgs(Keys.F9)));
            }
            finally
            {
                SetMember(M, "EnableTradeHotKeys", false);
                PublicVar.dicHotKeys.Remove("F9");
            }
            // Half of CVC's 300 is covered, leaving 150.
            Ui.Until(() => Pos("CVC") == 150);

            // Cover times are cleared again so Cover All is not refused this time.
            allowCover();
            Ui.Post(() => M.btCoverAllMkt.PerformClick());
            ClickYes(_app.WaitForMessage());
            Ui.Until(() => Ui.Do(() => Ui.Field<DataTable>(M, "dtPositions").Rows.Cast<DataRow>().All(r => (int)r["Pos"] == 0)));
            // The server log must show both requests: channel 22 for cover-all and channel 34 for
            // the 50 percent partial cover of CVC.
            Assert.Contains("RECV Demo ch 22 CoverAllPositions \"!\"", ServerLog());
            Assert.Contains("RECV Demo ch 34 CoverPositionPartlyPct \"CVC\\t50\"", ServerLog());
        }
    }
}
