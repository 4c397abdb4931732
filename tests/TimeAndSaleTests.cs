/*
 * Two end-to-end tests of the time-and-sale window and the feed link. The first drives the running
 * main window. It connects, subscribes two symbols and opens the time-and-sale form, then follows
 * its grids through edits of the quotes file in the App directory, a selection change, a second
 * symbol, a size filter, a reopen and a disconnect. The second starts ClsTcpListener against two
 * local listeners built by Feed. It checks the connect and disconnect events and the market list
 * the listener fills.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RT.Tests
{
    [Collection("app")]
    public class TimeAndSaleTests
    {
        private readonly App _app;

        public TimeAndSaleTests(App app)
        {
            _app = app;
        }

        private DataGridViewRow Row(string symbol)
        {
            // Returns the first quotes row whose Sym cell equals the symbol, or null while that
            // symbol has no row yet; the wait for subscriptions relies on that null.
            return Ui.Do(() => _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["Sym"].Value == symbol));
        }

        private void Select(string symbol)
        {
            var row = Row(symbol);
            Ui.Do(() => _app.Main.dgvQuotes.CurrentCell = row.Cells["Sym"]);
        }

        private static string Top(DataGridView grid, string column)
        {
            // Encodes the grid as row count, then the top row's column value and exchange: one
            // 190.50 NASDAQ row gives "1:190.50@NASDAQ", and an empty grid gives "0:".
            return Ui.Do(() => grid.Rows.Count + ":" + (grid.Rows.Count > 0 ? grid.Rows[0].Cells[column].FormattedValue + "@" + grid.Rows[0].Cells["Exch"].FormattedValue : ""));
        }

        [Fact]
        public void TimeAndSale_FollowsFeedAndSelection_SecondSymbol_SizeFilter_PlaceKept_ClosesOnDisconnect()
        {
            var main = _app.Main;
            // Clicking only when the button reads Connect lets the test start from either link
            // state that an earlier test in the collection left.
            if (Ui.Do(() => main.btConnect.Text) == "Connect")
                Ui.Post(() => main.btConnect.PerformClick());
            Ui.Until(() => Ui.Do(() => main.btConnect.Text) == "Disconnect");
            foreach (var symbol in new[] { "AAPL", "MSFT" })
                Ui.Do(() => { main.tbSymbol.Text = symbol; main.btSubscribe.PerformClick(); });
            Ui.Until(() => Row("AAPL") != null && Row("MSFT") != null);
            Select("AAPL");
            Ui.Do(() => main.btTimeAndSale.PerformClick());
            var ts = Ui.WaitFor<frmTimeAndSale>();
            Ui.Until(() => Top(ts.dgvQlast, "Price") == "1:190.50@NASDAQ");
            Assert.Equal("1:190.48@NASDAQ", Top(ts.dgvQbid, "Bid"));
            Assert.Equal("1:190.52@NASDAQ", Top(ts.dgvQask, "Ask"));
            Assert.Equal("Data Feed is connected", Ui.Do(() => ts.ToolStripStatusLabel1.Text));
            Assert.Equal(1, Ui.Do(() => ts.dgvQbid.DisplayedRowCount(false)));

            // A changed line in the quotes file: only the bid, then only the last trade.
            string quotes = Path.Combine(_app.Dir, "quotes.txt"), original = File.ReadAllText(quotes);
            // Lowering the AAPL bid from 190.48 to 190.47 adds a bid row, so the count goes to 2
            // and the newest price sits on top.
            File.WriteAllText(quotes, original.Replace("AAPL  190.50 190.48", "AAPL  190.50 190.47"));
            Ui.Until(() => Top(ts.dgvQbid, "Bid") == "2:190.47@NASDAQ");
            // Only the newest bid row is yellow; the older row keeps the grid's default back
            // color.
            Assert.Equal(new[] { Color.Yellow, Ui.Do(() => ts.dgvQbid.DefaultCellStyle.BackColor) }, Ui.Do(() => ts.dgvQbid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray()));
            // The last price also drops to 190.47 while the bid stays at the earlier 190.47, so
            // only the last-trade grid gains a row and the ask grid keeps its single row.
            File.WriteAllText(quotes, original.Replace("AAPL  190.50 190.48", "AAPL  190.47 190.47"));
            Ui.Until(() => Top(ts.dgvQlast, "Price") == "2:190.47@NASDAQ");
            Assert.Equal("1:190.52@NASDAQ", Top(ts.dgvQask, "Ask"));
            // Restoring the file keeps later tests on the original quotes.
            File.WriteAllText(quotes, original);

            Select("MSFT");
            // After the selection moves to MSFT the bid grid's row count is not fixed, so only the
            // top price is checked.
            Ui.Until(() => Top(ts.dgvQbid, "Bid").EndsWith(":410.05@NASDAQ"));
            Assert.Equal("MSFT", Ui.Do(() => ts.lblCrntSym.Text));
            Ui.Do(() => { ts.tbSymbol2.Text = "SPY"; ts.btSubscribe2.PerformClick(); });
            Ui.Until(() => Top(ts.dgv2Qlast, "Price") == "1:520.30@NASDAQ");
            // Choosing the second size filter empties the first last-trade grid, while the SPY
            // grid keeps its print.
            Ui.Do(() => ts.cboFilterPrintByQty.SelectedIndex = 1);
            Assert.Equal("0:", Top(ts.dgvQlast, "Price"));
            Assert.Equal("1:520.30@NASDAQ", Top(ts.dgv2Qlast, "Price"));

            var place = new Rectangle(30, 40, 850, 660);
            // The bounds are set just before closing, so the reopened form must have carried them
            // over from the closed one.
            Ui.Do(() => { ts.Bounds = place; ts.Close(); });
            Ui.Do(() => main.btTimeAndSale.PerformClick());
            ts = Ui.WaitFor<frmTimeAndSale>();
            Assert.Equal(place, Ui.Do(() => ts.Bounds));

            // The button now reads Disconnect. Disconnecting must clear the main form's reference
            // to the time-and-sale form and dispose the form itself.
            Ui.Do(() => main.btConnect.PerformClick());
            Assert.Null(Ui.Do(() => main.frmTimeAndSale));
            Assert.True(ts.IsDisposed);
        }

        /// <summary>A feed on 127.0.0.2 (the stand-in listens on 127.0.0.1): each link gets the text and, for level 1, the link's end.</summary>
        private static TcpListener Feed(int port, string text, List<Socket> links)
        {
            var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Each accepted link is served in turn on this one background thread until
                    // Stop makes AcceptSocket throw a SocketException, which ends the loop
                    // quietly.
                    while (true)
                    {
                        var link = listener.AcceptSocket();
                        // The list is locked because the test thread also reads and closes the
                        // links.
                        lock (links) links.Add(link);
                        // On port 30100 the reply waits until the client has sent something, with
                        // one read of up to 100 bytes.
                        if (port == 30100)
                            link.Receive(new byte[100]);
                        link.Send(Encoding.ASCII.GetBytes(text));
                        // On port 30000 the send side is shut down after the text, so the client
                        // sees the stream end.
                        if (port == 30000)
                            link.Shutdown(SocketShutdown.Send);
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void FeedLink_AnErrorMarketListIsNoList_AnEmptyFirstLineIsSkipped_TheFeedsEndDisconnects()
        {
            // dicListMarkets is static and shared, so a copy is kept here and put back in the
            // finally block.
            var markets = new Dictionary<int, string>(mTimeAndSalePublic.dicListMarkets);
            var links = new List<Socket>();
            var events = new List<string>();
            var lookup = Feed(30100, "E,!SYNTAX_ERROR!,\r\n", links);
            var level1 = Feed(30000, "\nS,SERVER CONNECTED\r\n", links);
            ClsTcpListener Start()
            {
                var started = new ClsTcpListener("127.0.0.2");
                started.eventIQFeedConnected += () => { lock (events) events.Add("connected"); };
                started.eventIQFeedDisconnected += () => { lock (events) events.Add("disconnected"); };
                started.Start();
                return started;
            }
            try
            {
                // With the error reply the test expects a disconnected event straight after Start,
                // no connected event, and just one accepted link.
                Start();
                Assert.Equal(new[] { "disconnected" }, events);
                Assert.Single(links);

                lookup.Stop();
                // The reply names market 1 NSDQ, gives market 2 no name and ends with the end
                // marker; the expected dictionary holds only NSDQ.
                lookup = Feed(30100, "1,NSDQ,\r\n2,\r\n!ENDMSG!,\r\n", links);
                events.Clear();
                var feed = Start();
                // Both events arrive from the feed's own work, so the test waits for the count to
                // reach two before comparing.
                Ui.Until(() => { lock (events) return events.Count == 2; });
                // Connected follows the level 1 line after its empty first line, and disconnected
                // follows the shut-down send side.
                Assert.Equal(new[] { "connected", "disconnected" }, events);
                Assert.Equal(new[] { "NSDQ" }, mTimeAndSalePublic.dicListMarkets.Values);
                feed.Stop();
            }
            finally
            {
                // Stopping both listeners ends their accept loops, and closing every link frees
                // the sockets whether or not the asserts passed.
                lookup.Stop();
                level1.Stop();
                links.ForEach(l => l.Close());
                mTimeAndSalePublic.dicListMarkets.Clear();
                foreach (var m in markets)
                    mTimeAndSalePublic.dicListMarkets.Add(m.Key, m.Value);
            }
        }
    }
}
