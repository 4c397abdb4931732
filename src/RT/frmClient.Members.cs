/*
 * Holds the client form's shared state and a group of its small event handlers. The state is the
 * DataTables behind the grids, dictionaries keyed by symbol, option flags, and the backing fields
 * of several controls. The quote grid's symbol list round-trips through a text file:
 * ReadStockSorter feeds LoadStockSorterCache, which seeds dicQuotesRows with null rows, and
 * SaveStock writes the dictionary's keys back to that file. GoBasket reloads the basket's
 * symbol-to-exchange map from its own file, shows the basket dialog modally, and passes each order
 * it returns to SendOrder. The remaining handlers open or reuse the chart and time-and-sale
 * windows for selectedSymbol, or copy check box states into PublicVar flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    public partial class frmClient
    {
        private const string btnChartDefaultText = "Trading View Chart";
        private const string btnChartRtDefaultText = "RT Chart";
        /// <summary>
        /// Seconds between two covers of the same positions.
        /// </summary>
        private const int _coverNotOftenSec = 5;

        private Client client;
        private ClsAutomationWorker oInserter;
        private readonly CallbackThreadUI _UIdelegate;
        private DataTable dtQuotes, dtPositions, dtOrders, dtHotKeysGen, dtHotKeysDyn, dtRisk, dtMnuSettings, dtNonUsMkt;
        /// <summary>
        /// Maps each quote grid symbol to its DataRow. A null value marks a symbol loaded from the
        /// sorter file that has no row yet. SaveStock writes every key, null or not, so waiting
        /// symbols are saved along with the others.
        /// </summary>
        private Dictionary<string, DataRow> dicQuotesRows;
        private Dictionary<string, bool> dicDtPosSettings;
        private Dictionary<string, int> dicConnections;
        private Dictionary<string, string> dicOrderSide;
        private Dictionary<string, DateTime> dicCoveredPosition;
        private string switchSymbolQuotesWait;
        private bool bDisabledByMe, IsClosing, bResetLocation, bCompatibileMode, bTcpDataLogged;
        private bool bPositionChangeQuotesSelection, bQuotesFireChangeQuotesSelection, bPositionFireChangePositionSelection;
        private bool _bHideFilled, _bSoundOn, _bShowTtlPnL, _bRiskNotCheck;
        private bool _enableTradeHotKeys, _enableSendOrderByEnter, _enableNumPadQtyHotKeys, _enableRiskManager;
        private int TcpDataChkCnt, zeroPosSort;
        private DateTime _lastCoverAllTime;
        private Color MocColor, defaultCellFontColor, ColorBidSelected, ColorAskSelected;

        /// <summary>
        /// AccessedThroughProperty names the property through which this backing field is reached.
        /// The same pattern repeats for each control field down to _ToolTip1.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btOurWebChart")]
        private MetroFramework.Controls.MetroButton _btOurWebChart;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btReplaceOrder")]
        private MetroFramework.Controls.MetroButton _btReplaceOrder;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cboSettings")]
        private MetroFramework.Controls.MetroComboBox _cboSettings;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkAutoReconnect")]
        private MetroFramework.Controls.MetroCheckBox _chkAutoReconnect;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkHideClosed")]
        private MetroFramework.Controls.MetroCheckBox _chkHideClosed;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkHideFilled")]
        private MetroFramework.Controls.MetroCheckBox _chkHideFilled;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkLinkL2Ddc")]
        private MetroFramework.Controls.MetroCheckBox _chkLinkL2Ddc;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkSoundOn")]
        private MetroFramework.Controls.MetroCheckBox _chkSoundOn;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("dgvOrders")]
        private DataGridView _dgvOrders;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("dgvQuotes")]
        private System.Windows.Forms.DataGridView _dgvQuotes;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalOBPTitle")]
        private Label _lbTotalOBPTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblStockSorter")]
        private Label _lblStockSorter;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblClock")]
        private MetroFramework.Controls.MetroLabel _lblClock;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblOO")]
        private Label _lblOO;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblOpenOrdersQtty")]
        private Label _lblOpenOrdersQtty;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblStopLimit")]
        private Label _lblStopLimit;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblVer")]
        private MetroFramework.Controls.MetroLabel _lblVer;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbRestBP")]
        private Label _lbRestBP;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalOBP")]
        private Label _lbTotalOBP;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblOrders")]
        private MetroFramework.Controls.MetroLabel _lblOrders;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MetroPanel4CboBorder")]
        private MetroFramework.Controls.MetroPanel _MetroPanel4CboBorder;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nud_LimitPrice4StopLimit")]
        private NumericUpDown _nud_LimitPrice4StopLimit;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nudLmtPrice2Replace")]
        private NumericUpDown _nudLmtPrice2Replace;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nudPriceReplace")]
        private NumericUpDown _nudPriceReplace;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nudQtyReplace")]
        private NumericUpDown _nudQtyReplace;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("picConn")]
        private PictureBox _picConn;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("TimerPollMbps")]
        private System.Windows.Forms.Timer _TimerPollMbps;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;

        private IContainer components;
        /// <summary>
        /// Set to null by the FormClosed handler that btTimeAndSale_Click attaches, so it is
        /// non-null only while a time-and-sale window is open.
        /// </summary>
        public frmTimeAndSale frmTimeAndSale;
        /// <summary>
        /// The symbol that the chart, time-and-sale and link handlers act on. btTimeAndSale_Click
        /// and chkLinkTos_CheckedChanged skip it when it is null or empty.
        /// </summary>
        private string selectedSymbol;
        private ToolStripMenuItem _mnu_dgvPositions_CoverPos, _mnu_dgvOrders_CancelAllOrderBySymbol, _mnu_dgvOrders_CancelOrder;

        private delegate void SwitchTickerExtUIdlg(string symbol);
        private delegate void SetConnectionStatusDelegate(bool bStatus);

        /// <summary>
        /// A quote from the server: symbol and Last, Bid, Ask, Chg.
        /// </summary>
        private class InPair
        {
            public string Key;
            public double[] Value;
        }

        /// <summary>
        /// Executed quantity and cost of an order before its update.
        /// </summary>
        private class clOldOrderData
        {
            public int iExeQtty;
            public double dExeCost;
        }

        /// <summary>
        /// The quote grid's symbols, with those still waiting for a quote (so a run that never
        /// connected keeps the last run's list): saved by S and at closing, loaded by L,
        /// subscribed at start.
        /// </summary>
        private static readonly string ffnStockSorter = PublicVar.AppPath + "StockSorter.txt";

        internal void FocusMe()
        {
            Activate();
        }

        private void GoBasket()
        {
            // TopMost is cleared while the basket dialog is up, and set back to its earlier value
            // after the dialog is disposed.
            var oldTopMost = TopMost;
            TopMost = false;

            // bascketstock.txt: a symbol and its exchange a line.
            PublicVar.dicBascketStock.Clear();
            // The map is cleared first, so symbols removed from the file do not linger. A missing
            // file leaves the map empty.
            string ffnBascketStock = PublicVar.AppPath + "bascketstock.txt";
            if (File.Exists(ffnBascketStock))
            {
                foreach (string line in File.ReadAllLines(ffnBascketStock))
                {
                    // Splits on spaces, tabs, commas and semicolons and drops empty pieces, so
                    // "abc ,  X" gives ["abc", "X"] and is stored under "ABC". Lines with fewer
                    // than two pieces are skipped and extra pieces are ignored. If a symbol
                    // repeats, the last line's exchange wins.
                    string[] parts = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 2)
                        PublicVar.dicBascketStock[parts[0].ToUpper()] = parts[1];
                }
            }

            // Declared as object because it is passed by ref to frmBasket, and a ref argument must
            // match the parameter's type exactly. The dialog fills the list, and it is cast back
            // to its list type when the orders are read.
            object basketOrders = new List<PublicVar.BasketOrder>();
            // Places the dialog 8 px right of and 25 px below this form's top-left corner.
            var frm = new frmBasket(ref client, ref basketOrders) { Location = new Point(Location.X + 8, Location.Y + 25) };
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                foreach (var order in (List<PublicVar.BasketOrder>)basketOrders)
                {
                    // An order type of 1 or -1 is sent with an empty price. Any other type formats
                    // Price with cultEn rather than the current culture. For example, type 2 with
                    // Price 12.5 sends "12.5".
                    string price = Math.Abs(order.OrderType) == 1 ? string.Empty : Convert.ToString(order.Price, mTimeAndSalePublic.cultEn);
                    // The result of each send is only logged, and the loop moves on to the next
                    // order whatever SendOrder returns.
                    bool sent = SendOrder(order.Ticker, order.Side, order.Qtty.ToString(), order.Exchange, order.OrderType.ToString(), price, string.Empty);
                    PublicVar.oLoggerWorker.Print(string.Format("GoBasket: {0} {1} {2} {3} type {4} price {5} sent: {6}", order.Side, order.Qtty, order.Ticker, order.Exchange, order.OrderType, price, sent));
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            frm.Dispose();
            TopMost = oldTopMost;
        }

        private string[] ReadStockSorter()
        {
            // Trims each line and drops blank ones; duplicates are kept. A missing file gives an
            // empty array rather than an exception.
            return File.Exists(ffnStockSorter) ? File.ReadAllLines(ffnStockSorter).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray() : new string[0];
        }

        /// <summary>
        /// The last run's quotes wait in dicQuotesRows, and are subscribed with the others after
        /// connecting.
        /// </summary>
        private void LoadStockSorterCache()
        {
            // Each symbol is set to null, which overwrites any row already stored for it. A symbol
            // that appears twice in the file ends up as a single key.
            foreach (string symbol in ReadStockSorter())
                dicQuotesRows[symbol] = null;
        }

        private void SaveStock()
        {
            try
            {
                // Overwrites the file with one key per line, in the dictionary's enumeration
                // order. Any failure is only logged, so callers such as the close path never see
                // an exception.
                File.WriteAllLines(ffnStockSorter, dicQuotesRows.Keys);
            }
            catch (Exception ex)
            {
                PublicVar.oLoggerWorker.Print("SaveStock: " + ex.Message);
            }
        }

        private void btSaveSym_Click(object sender, EventArgs e)
        {
            // Differs from the Load button only in writing the file before the list box is bound
            // again.
            SaveStock();
            BindingListBoxSymblList();
        }

        private void btLoadSym_Click(object sender, EventArgs e)
        {
            BindingListBoxSymblList();
        }

        private void lblSavedSymbols_DoubleClick(object sender, EventArgs e)
        {
            // Acts on the list box's selection; nothing happens when no item is selected.
            if (lbxSavedSymbols.SelectedItem != null)
                SwitchTickerExtUI(Conversions.ToString(lbxSavedSymbols.SelectedItem));
        }

        private void btTestStockSorter_Click(object sender, EventArgs e)
        {
            // Subscribes whatever is typed, trimmed. Nothing here rejects an empty box.
            SubscribeQuote(tbSymbol.Text.Trim());
        }

        private void btChart_Click(object sender, EventArgs e)
        {
            string address = string.Format("https://www.tradingview.com/chart/?symbol={0}", selectedSymbol);
            PublicVar.oLoggerWorker.Print("btChart_Click: " + address);
            try
            {
                // Passing an address to Process.Start hands it to the system's default handler. A
                // failure is logged, not shown to the user.
                System.Diagnostics.Process.Start(address);
            }
            catch (Exception ex)
            {
                PublicVar.oLoggerWorker.Print("btChart_Click: " + ex.Message);
            }
        }

        private void btOurWebChart_Click(object sender, EventArgs e)
        {
            // Only one chart window is kept, in PublicVar. Its FormClosed handler clears the
            // reference, so the next click creates a fresh window, while an open window is
            // re-pointed to the symbol and activated.
            if (PublicVar.frmOurWebChart == null)
            {
                PublicVar.frmOurWebChart = new frmOurWebChart();
                PublicVar.frmOurWebChart.FormClosed += (s, a) => PublicVar.frmOurWebChart = null;
                PublicVar.frmOurWebChart.Show();
            }
            PublicVar.frmOurWebChart.ChangeSymbol(selectedSymbol);
            PublicVar.frmOurWebChart.Activate();
        }

        private void btTimeAndSale_Click(object sender, EventArgs e)
        {
            // Same single-window pattern as the chart, but the reference is held in this form's
            // field.
            if (frmTimeAndSale == null)
            {
                frmTimeAndSale = new frmTimeAndSale();
                frmTimeAndSale.FormClosed += (s, a) => frmTimeAndSale = null;
                frmTimeAndSale.Show();
            }
            if (!string.IsNullOrEmpty(selectedSymbol))
                frmTimeAndSale.SubscribeForQuote(selectedSymbol);
            frmTimeAndSale.FocusMe();
        }

        private void chkLinkTos_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the box becomes checked and a symbol is selected; unchecking sends
            // nothing. If oInserter is null, the ?. operator skips the call.
            if (chkLinkTos.Checked && !string.IsNullOrEmpty(selectedSymbol))
                oInserter?.SubmitTask(new InsTask(selectedSymbol));
        }

        private void chkOnTop_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkOnTop.Checked;
        }

        private void chkAutoReconnect_CheckedChanged(object sender, EventArgs e)
        {
            PublicVar.bAutoReconnect = chkAutoReconnect.Checked;
        }

        private void chkLinkL2Ddc_CheckedChanged(object sender, EventArgs e)
        {
            PublicVar.bChartLink2Rt = chkLinkL2Ddc.Checked;
        }

        private void nud_Quantity_ValueChanged(object sender, EventArgs e)
        {
            // A quantity change and a price change both re-evaluate whether the send-order keys
            // are enabled.
            EnableSendOrderKeys();
        }

        private void nud_Price_ValueChanged(object sender, EventArgs e)
        {
            EnableSendOrderKeys();
        }

        private void tbSymbol_Click(object sender, EventArgs e)
        {
            tbSymbol.SelectAll();
        }

        /// <summary>
        /// A new orders table (AdaptIncomeDtOrders) makes new columns: the internal ones are hidden
        /// again, as SetDataTablesAndBind2Grids hides them, and the rows are coloured again.
        /// </summary>
        private void dgvOrders_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dgvOrders.Columns)
            {
                // Hides a column by its header text: headers starting with "_", and "PriceType".
                if (column.HeaderText.StartsWith("_") || column.HeaderText == "PriceType")
                    column.Visible = false;
            }
            Repaint_dgvOrdersRow(false);
        }

        private void dgvQuotes_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders the grid's rows, so MarkShortableSymbols runs again after every
            // sort.
            MarkShortableSymbols();
        }
    }
}
