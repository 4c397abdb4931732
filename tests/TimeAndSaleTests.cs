using System.Drawing;
using System.IO;
using System.Linq;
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
            return Ui.Do(() => _app.Main.dgvQuotes.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["Sym"].Value == symbol));
        }

        private void Select(string symbol)
        {
            var row = Row(symbol);
            Ui.Do(() => _app.Main.dgvQuotes.CurrentCell = row.Cells["Sym"]);
        }

        private static string Top(DataGridView grid, string column)
        {
            return Ui.Do(() => grid.Rows.Count + ":" + (grid.Rows.Count > 0 ? grid.Rows[0].Cells[column].FormattedValue + "@" + grid.Rows[0].Cells["Exch"].FormattedValue : ""));
        }

        [Fact]
        public void TimeAndSale_FollowsFeedAndSelection_SecondSymbol_SizeFilter_PlaceKept_ClosesOnDisconnect()
        {
            var main = _app.Main;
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
            File.WriteAllText(quotes, original.Replace("AAPL  190.50 190.48", "AAPL  190.50 190.47"));
            Ui.Until(() => Top(ts.dgvQbid, "Bid") == "2:190.47@NASDAQ");
            Assert.Equal(new[] { Color.Yellow, Ui.Do(() => ts.dgvQbid.DefaultCellStyle.BackColor) }, Ui.Do(() => ts.dgvQbid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray()));
            File.WriteAllText(quotes, original.Replace("AAPL  190.50 190.48", "AAPL  190.47 190.47"));
            Ui.Until(() => Top(ts.dgvQlast, "Price") == "2:190.47@NASDAQ");
            Assert.Equal("1:190.52@NASDAQ", Top(ts.dgvQask, "Ask"));
            File.WriteAllText(quotes, original);

            Select("MSFT");
            Ui.Until(() => Top(ts.dgvQbid, "Bid").EndsWith(":410.05@NASDAQ"));
            Assert.Equal("MSFT", Ui.Do(() => ts.lblCrntSym.Text));
            Ui.Do(() => { ts.tbSymbol2.Text = "SPY"; ts.btSubscribe2.PerformClick(); });
            Ui.Until(() => Top(ts.dgv2Qlast, "Price") == "1:520.30@NASDAQ");
            Ui.Do(() => ts.cboFilterPrintByQty.SelectedIndex = 1);
            Assert.Equal("0:", Top(ts.dgvQlast, "Price"));
            Assert.Equal("1:520.30@NASDAQ", Top(ts.dgv2Qlast, "Price"));

            var place = new Rectangle(30, 40, 850, 660);
            Ui.Do(() => { ts.Bounds = place; ts.Close(); });
            Ui.Do(() => main.btTimeAndSale.PerformClick());
            ts = Ui.WaitFor<frmTimeAndSale>();
            Assert.Equal(place, Ui.Do(() => ts.Bounds));

            Ui.Do(() => main.btConnect.PerformClick());
            Assert.Null(Ui.Do(() => main.frmTimeAndSale));
            Assert.True(ts.IsDisposed);
        }
    }
}
