/*
 * Shows a live bid, ask and trade history for two stock symbols at once. Each symbol has its own
 * set of three grids, bound to DataTables and its own best-price fields. Load restores the
 * window's size and position from the registry, builds and binds both table sets, then starts a
 * quote worker and a TCP listener from mTimeAndSalePublic. Parsed updates arrive on the worker's
 * thread and are posted to the UI thread. iQFeedHandleUpdate sends each one to the handler for
 * whichever symbol it matches, which puts the newest row on top and trims each table. Closing
 * detaches from the worker and listener, stops them and writes the window geometry back to the
 * registry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace RT
{
    public partial class frmTimeAndSale : MetroFramework.Forms.MetroForm {
        
        public delegate void InfoSetTextDelegate(string sTxt);

        /// <summary>
        /// Set first thing in FormClosing. testShadows checks it between steps, because its
        /// DoEvents call can let the form start closing while that loop is still running.
        /// </summary>
        public bool IsClosing;
        /// <summary>
        /// Held as an object and read through Conversions.ToBoolean. Load keeps it true while it
        /// binds cboFilterPrintByQty, so the SelectedValueChanged raised by that binding does not
        /// apply a row filter too early.
        /// </summary>
        public object bOnLoad = false;
        private const string frmCaption = "Market Depth (Level I)";
        /// <summary>
        /// Latest bid, ask and trade price for the main symbol. IqFeedHandleQuote compares each new
        /// trade against them to pick its print color. A decCurrentLast of zero is treated as "no
        /// trade seen yet".
        /// </summary>
        private decimal decBestBid;
        private decimal decBestAsk;
        private decimal decCurrentLast;
        /// <summary>
        /// Color chosen for the trade row that is about to be inserted. dgvQlast_RowsAdded reads it
        /// when the bound grid reports the new row, so it must be set before the insert.
        /// </summary>
        private System.Drawing.Color PrintColorLast = System.Drawing.Color.SkyBlue;
        /// <summary>
        /// Empty until the first subscription. iQFeedHandleUpdate drops any update whose symbol
        /// matches neither this field nor CurrentSymbol2.
        /// </summary>
        private string CurrentSymbol = string.Empty;
        /// <summary>
        /// The column layout is added by SetDataTablesAndBind2Grids, which also binds the table as
        /// the matching grid's DataSource. Rows are inserted at index 0, so index 0 always holds
        /// the newest entry.
        /// </summary>
        private System.Data.DataTable dtQbid = new System.Data.DataTable();
        private System.Data.DataTable dtQask = new System.Data.DataTable();
        private System.Data.DataTable dtQlast = new System.Data.DataTable();
        /// <summary>
        /// The same state as the fields above, kept for the second symbol and its dgv2 grids.
        /// </summary>
        private decimal decBestBid2;
        private decimal decBestAsk2;
        private decimal decCurrentLast2;
        private System.Drawing.Color PrintColorLast2 = System.Drawing.Color.SkyBlue;
        private string CurrentSymbol2 = string.Empty;
        private System.Data.DataTable dt2Qbid = new System.Data.DataTable();
        private System.Data.DataTable dt2Qask = new System.Data.DataTable();
        private System.Data.DataTable dt2Qlast = new System.Data.DataTable();
        /// <summary>
        /// Captured from dgvQbid's default cell style once binding is done. The RowsAdded handlers
        /// use it to repaint the row that has just lost its top-row highlight.
        /// </summary>
        private System.Drawing.Color defaultRowBidAskColor;
        /// <summary>
        /// Highlights the newest bid row. topRowAskColor below does the same for the newest ask
        /// row.
        /// </summary>
        private System.Drawing.Color topRowBidColor = System.Drawing.Color.Yellow;
        private System.Drawing.Color topRowAskColor = System.Drawing.Color.YellowGreen;
        
        /// <summary>
        /// Load and FormClosing are wrapped in lambdas that drop the event arguments, because the
        /// handlers take none. InitializeComponent then assigns every control through its property
        /// setter, and that is what attaches each control's events.
        /// </summary>
        public frmTimeAndSale() {
            this.Load += new System.EventHandler((sender, e) => this.frmTimeAndSale_Load());
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler((sender, e) => this.frmTimeAndSale_FormClosing());
            this.MouseEnter += new System.EventHandler(this.frmTimeAndSale_MouseEnter);
            this.InitializeComponent();
        }

        /// <summary>
        /// Brings the form to the front. frmTimeAndSale_MouseEnter uses it so that hovering
        /// activates the window.
        /// </summary>
        public void FocusMe()
        {
            Activate();
        }

        /// <summary>
        /// Signature for the Control.BeginInvoke call in OnIqFeedUpdateQuotes.
        /// </summary>
        public delegate void iQFeedHandleUpdateDelegate(IqFeedParsedData_EventArgs e);

        /// <summary>
        /// Subscribed to the quote worker's EventIQFeedParsedData in Load, so it runs on the
        /// worker's thread. BeginInvoke posts the update to the UI thread's message queue and
        /// returns at once. The worker is never blocked, and the posted updates are handled in the
        /// order they were posted.
        /// </summary>
        public void OnIqFeedUpdateQuotes(IqFeedParsedData_EventArgs e) {
            this.BeginInvoke(new iQFeedHandleUpdateDelegate(this.iQFeedHandleUpdate),
                e);
        }
        
        /// <summary>
        /// Runs on the UI thread. Symbols are compared case-sensitively, and the main symbol is
        /// checked first. SubscribeForQuote and btSubscribe2_Click each refuse the symbol already
        /// held by the other set, so one update never matches both.
        /// </summary>
        private void iQFeedHandleUpdate(IqFeedParsedData_EventArgs e)
        {
            ClsQuoteTimeAndSailData quoteTimeAndSailData;
            string receivedSymbol = e.Symbol;
            if (Operators.CompareString(receivedSymbol, this.CurrentSymbol, false) == 0)
            {
                quoteTimeAndSailData = e.QuoteTimeAndSailData;
                // The data goes in by ref, but the handlers only copy it and read from the copy.
                this.IqFeedHandleQuote(e.Symbol, ref quoteTimeAndSailData);
            }
            else
            {
                if (Operators.CompareString(receivedSymbol, this.CurrentSymbol2, false) != 0)
                {
                    return;
                }

                quoteTimeAndSailData = e.QuoteTimeAndSailData;
                this.IqFeedHandleQuote2(e.Symbol, ref quoteTimeAndSailData);
            }
        }
        
        /// <summary>
        /// Takes UDP data events and does nothing with them.
        /// </summary>
        public void UDP_ReceivedData(ClsUDP_Listener.DataRecivedByUDP_EventArgs e) { }

        /// <summary>
        /// Applies one update to the main set. It returns at once if the symbol is no longer
        /// CurrentSymbol. Bid and ask changes each add a row, and the method ends early unless the
        /// update also carries a trade.
        /// </summary>
        private void IqFeedHandleQuote(string symbol, ref ClsQuoteTimeAndSailData oQtsData)
        {
            if (!string.Equals(this.CurrentSymbol, symbol))
            {
                return;
            }

            ClsQuoteTimeAndSailData qtsData = oQtsData;
            // Debug.Print is compiled only into DEBUG builds, so release builds skip this
            // formatting.
            Debug.Print(string.Format("1) {0}-{1} /    / {2}-{3}     {4} / {5}", qtsData.Bid,
                qtsData.Ask, qtsData.BidSize, qtsData.AskSize,
                qtsData.BidMarketCenter, qtsData.AskMarketCenter));
            // Keeps at most 10 bid rows. With 10 rows, 10 + 1 > 10, so the bottom row at index 9
            // is removed, leaving 9, and the insert brings it back to 10. Rows inserted here have
            // never been accepted, so Delete removes them from the table outright.
            if (qtsData.IsBidUpdate)
            {
                if (dtQbid.Rows.Count + 1 > 10)
                {
                    dtQbid.BeginLoadData();
                    dtQbid.Rows[dtQbid.Rows.Count - 1].Delete();
                    dtQbid.EndLoadData();
                }

                System.Data.DataRow row = this.dtQbid.NewRow();
                row["Exch"] = qtsData.BidMarketCenter;
                row["Bid"] = qtsData.Bid;
                row["Size"] = qtsData.BidSize;
                row["Time"] = qtsData.BidTime;
                // InsertAt(0) puts the newest quote at the top of the bound grid, where the
                // RowsAdded handler paints it.
                this.dtQbid.Rows.InsertAt(row, 0);
                // Mono raises no RowsAdded for a bound row, so the top row is marked here.
                this.dgvQbid_RowsAdded(this.dgvQbid, null);
                // Stored after the row is added. The trade-color rules further down compare the
                // trade price against this value.
                this.decBestBid = qtsData.Bid;
            }

            if (qtsData.IsAskUpdate)
            {
                if (dtQask.Rows.Count + 1 > 10)
                {
                    dtQask.BeginLoadData();
                    dtQask.Rows[dtQask.Rows.Count - 1].Delete();
                    dtQask.EndLoadData();
                }

                System.Data.DataRow row = this.dtQask.NewRow();
                row["Exch"] = qtsData.AskMarketCenter;
                row["Ask"] = qtsData.Ask;
                row["Size"] = qtsData.AskSize;
                row["Time"] = qtsData.AskTime;
                this.dtQask.Rows.InsertAt(row, 0);
                // Mono raises no RowsAdded for a bound row, so the top row is marked here.
                this.dgvQask_RowsAdded(this.dgvQask, null);
                this.decBestAsk = qtsData.Ask;
            }

            // An update with only bid or ask changes stops here, so nothing below runs without a
            // trade.
            if (!qtsData.IsLastTrade)
            {
                return;
            }

            System.Data.DataRow lastRow = this.dtQlast.NewRow();
            // The trade table is trimmed only once it holds more than 600 rows. At 601 rows the
            // bottom one is removed and the new row brings the count back to 601, so the table
            // levels off at 601. NewRow creates a detached row, so creating it before the trim
            // does not affect the count.
            if (dtQlast.Rows.Count > 600)
            {
                dtQlast.BeginLoadData();
                dtQlast.Rows[dtQlast.Rows.Count - 1].Delete();
                dtQlast.EndLoadData();
            }

            lastRow["Exch"] = qtsData.TradeMarketCenter;
            lastRow["Price"] = qtsData.Last;
            lastRow["Size"] = qtsData.LastSize;
            lastRow["Time"] = qtsData.TradeTime;
            // The branches are tested in order. Example with bid 10.00, ask 10.02 and previous
            // trade 10.01: a trade at 10.00 is Red, 10.02 is LightSalmon, 9.99 is Gray and 10.015
            // is Green. A trade at 10.01, matching neither side nor moving, keeps the previous
            // trade's color. The first trade, while decCurrentLast is zero, is Gray unless it hits
            // the bid or the ask.
            decimal last = qtsData.Last;
            if (decimal.Compare(last, this.decBestBid) == 0)
            {
                this.PrintColorLast = Color.Red;
            }
            else if (decimal.Compare(last, this.decBestAsk) == 0)
            {
                this.PrintColorLast = Color.LightSalmon;
            }
            else if (decimal.Compare(last, this.decCurrentLast) < 0 ||
                     decimal.Compare(this.decCurrentLast, decimal.Zero) == 0)
            {
                this.PrintColorLast = Color.Gray;
            }
            else if (decimal.Compare(last, this.decCurrentLast) > 0)
            {
                this.PrintColorLast = Color.Green;
            }

            // Updated only after the color has been chosen, so the comparison above always uses
            // the previous trade.
            this.decCurrentLast = qtsData.Last;
            // The insert is what makes the grid show the row, and dgvQlast_RowsAdded then paints
            // it with PrintColorLast. If the combo's row filter excludes the row, it stays in the
            // table but is not displayed.
            this.dtQlast.Rows.InsertAt(lastRow, 0);
        }

        /// <summary>
        /// Mirror of IqFeedHandleQuote for the second symbol. It uses the dt2 tables, the dgv2
        /// grids and the fields ending in 2, with the same caps of 10 and 601 rows and the same
        /// color rules.
        /// </summary>
        private void IqFeedHandleQuote2(string symbol, ref ClsQuoteTimeAndSailData oQtsData)
        {
            if (!string.Equals(this.CurrentSymbol2, symbol))
            {
                return;
            }

            ClsQuoteTimeAndSailData qtsData = oQtsData;
            Debug.Print(string.Format("2) {0}-{1} /    / {2}-{3}     {4} / {5}", qtsData.Bid,
                qtsData.Ask, qtsData.BidSize, qtsData.AskSize,
                qtsData.BidMarketCenter, qtsData.AskMarketCenter));
            if (qtsData.IsBidUpdate)
            {
                if (dt2Qbid.Rows.Count + 1 > 10)
                {
                    dt2Qbid.BeginLoadData();
                    dt2Qbid.Rows[dt2Qbid.Rows.Count - 1].Delete();
                    dt2Qbid.EndLoadData();
                }

                System.Data.DataRow row = this.dt2Qbid.NewRow();
                row["Exch"] = qtsData.BidMarketCenter;
                row["Bid"] = qtsData.Bid;
                row["Size"] = qtsData.BidSize;
                row["Time"] = qtsData.BidTime;
                this.dt2Qbid.Rows.InsertAt(row, 0);
                // Mono raises no RowsAdded for a bound row, so the top row is marked here.
                this.dgvQbid_RowsAdded(this.dgv2Qbid, null);
                this.decBestBid2 = qtsData.Bid;
            }

            if (qtsData.IsAskUpdate)
            {
                if (dt2Qask.Rows.Count + 1 > 10)
                {
                    dt2Qask.BeginLoadData();
                    dt2Qask.Rows[dt2Qask.Rows.Count - 1].Delete();
                    dt2Qask.EndLoadData();
                }

                System.Data.DataRow row = this.dt2Qask.NewRow();
                row["Exch"] = qtsData.AskMarketCenter;
                row["Ask"] = qtsData.Ask;
                row["Size"] = qtsData.AskSize;
                row["Time"] = qtsData.AskTime;
                this.dt2Qask.Rows.InsertAt(row, 0);
                // Mono raises no RowsAdded for a bound row, so the top row is marked here.
                this.dgvQask_RowsAdded(this.dgv2Qask, null);
                this.decBestAsk2 = qtsData.Ask;
            }

            if (!qtsData.IsLastTrade)
            {
                return;
            }

            if (dt2Qlast.Rows.Count > 600)
            {
                dt2Qlast.BeginLoadData();
                dt2Qlast.Rows[dt2Qlast.Rows.Count - 1].Delete();
                dt2Qlast.EndLoadData();
            }

            System.Data.DataRow lastRow = this.dt2Qlast.NewRow();
            lastRow["Exch"] = qtsData.TradeMarketCenter;
            lastRow["Price"] = qtsData.Last;
            lastRow["Size"] = qtsData.LastSize;
            lastRow["Time"] = qtsData.TradeTime;
            decimal last = qtsData.Last;
            if (decimal.Compare(last, this.decBestBid2) == 0)
            {
                this.PrintColorLast2 = Color.Red;
            }
            else if (decimal.Compare(last, this.decBestAsk2) == 0)
            {
                this.PrintColorLast2 = Color.LightSalmon;
            }
            else if (decimal.Compare(last, this.decCurrentLast2) < 0 ||
                     decimal.Compare(this.decCurrentLast2, decimal.Zero) == 0)
            {
                this.PrintColorLast2 = Color.Gray;
            }
            else if (decimal.Compare(last, this.decCurrentLast2) > 0)
            {
                this.PrintColorLast2 = Color.Green;
            }

            this.decCurrentLast2 = qtsData.Last;
            this.dt2Qlast.Rows.InsertAt(lastRow, 0);
        }

        /// <summary>
        /// Shades every row by price level. shadeIndex starts at 0 and goes up by one each time the
        /// checkCol value moves away from the top: downward when bMaxOnTop is true, upward
        /// otherwise. Example with bMaxOnTop: 10.05, 10.05, 10.04, 10.03 gives shades 0, 0, 1, 2. A
        /// move back toward the top leaves the shade where it is. An empty grid skips the loop.
        /// </summary>
        private void PaintBidAskRow(bool bMaxOnTop, string checkCol, ref System.Windows.Forms.DataGridView dgv)
        {
            decimal previousValue = new decimal();
            decimal currentValue = new decimal();
            int shadeIndex = 0;
            int lastRowIndex = dgv.Rows.Count - 1;
            int rowIndex = 0;
            while (rowIndex <= lastRowIndex)
            {
                DataGridViewRow row = dgv.Rows[rowIndex];
                currentValue = Convert.ToDecimal(row.Cells[checkCol].Value);
                if (rowIndex != 0)
                {
                    if (bMaxOnTop)
                    {
                        if (decimal.Compare(currentValue, previousValue) < 0)
                        {
                            ++shadeIndex;
                        }
                    }
                    else if (decimal.Compare(currentValue, previousValue) > 0)
                    {
                        ++shadeIndex;
                    }
                }

                previousValue = currentValue;
                // Clamps the shade to the last color in the list. mTimeAndSalePublic.shadesOfGray
                // must hold at least one color, because an empty list would give an index of -1.
                if (shadeIndex > mTimeAndSalePublic.shadesOfGray.Count - 1)
                {
                    shadeIndex = mTimeAndSalePublic.shadesOfGray.Count - 1;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.BackColor = mTimeAndSalePublic.shadesOfGray[shadeIndex];
                    cell.Style.ForeColor = Color.Black;
                }

                ++rowIndex;
            }
        }

        /// <summary>
        /// Gives one set's three tables their columns and binds them to that set's grids. Load
        /// calls it once for Main and once for Second. A second call for the same set would add
        /// duplicate column names, which DataColumnCollection rejects.
        /// </summary>
        private void SetDataTablesAndBind2Grids(mTimeAndSalePublic.SetOfStock stock)
        {
            System.Data.DataTable dtBq;
            System.Data.DataTable dtAq;
            System.Data.DataTable dtLt;
            DataGridView dgvBid;
            DataGridView dgvAsk;
            DataGridView dgvLast;
            string bidTableName;
            string askTableName;
            string lastTableName;
            // Main selects the first set. Any other SetOfStock value selects the second set and
            // its table names ending in 2.
            if (stock == mTimeAndSalePublic.SetOfStock.Main)
            {
                dtBq = this.dtQbid;
                dtAq = this.dtQask;
                dtLt = this.dtQlast;
                dgvBid = this.dgvQbid;
                dgvAsk = this.dgvQask;
                dgvLast = this.dgvQlast;
                bidTableName = "Qbid";
                askTableName = "Qask";
                lastTableName = "Qlast";
            }
            else
            {
                dtBq = this.dt2Qbid;
                dtAq = this.dt2Qask;
                dtLt = this.dt2Qlast;
                dgvBid = this.dgv2Qbid;
                dgvAsk = this.dgv2Qask;
                dgvLast = this.dgv2Qlast;
                bidTableName = "Qbid2";
                askTableName = "Qask2";
                lastTableName = "Qlast2";
            }

            #region Bid Table & Grid

            // The column names must match the keys that IqFeedHandleQuote, IqFeedHandleQuote2 and
            // testShadows write to. The bid price column is typed double, while the ask and trade
            // price columns are decimal.
            dtBq.TableName = bidTableName;
            DataColumnCollection bidColumns = dtBq.Columns;
            System.Data.DataColumn bidExchColumn = new System.Data.DataColumn();
            bidExchColumn.ColumnName = "Exch";
            bidExchColumn.DataType = typeof(string);
            bidExchColumn.DefaultValue = string.Empty;
            bidColumns.Add(bidExchColumn);
            bidExchColumn.Dispose();
            System.Data.DataColumn bidPriceColumn = new System.Data.DataColumn();
            bidPriceColumn.ColumnName = "Bid";
            bidPriceColumn.DataType = typeof(double);
            bidPriceColumn.DefaultValue = 0;
            bidColumns.Add(bidPriceColumn);
            bidPriceColumn.Dispose();
            System.Data.DataColumn bidSizeColumn = new System.Data.DataColumn();
            bidSizeColumn.ColumnName = "Size";
            bidSizeColumn.DataType = typeof(int);
            bidSizeColumn.DefaultValue = 0;
            bidColumns.Add(bidSizeColumn);
            bidSizeColumn.Dispose();
            System.Data.DataColumn bidTimeColumn = new System.Data.DataColumn();
            bidTimeColumn.ColumnName = "Time";
            bidTimeColumn.DataType = typeof(string);
            bidColumns.Add(bidTimeColumn);
            bidTimeColumn.Dispose();
            DataGridView grid = dgvBid;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            // DataSource is set only after the columns exist, so the grid generates one column per
            // table column, in table order. The loop below can then restyle the generated columns.
            grid.DataSource = dtBq;
            // A centered text cell replaces each text-box column's cell template, so cells created
            // later are centered as well.
            DataGridViewCell bidCellTemplate = new DataGridViewTextBoxCell();
            bidCellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (gridColumn.CellTemplate is DataGridViewTextBoxCell)
                {
                    gridColumn.CellTemplate = bidCellTemplate;
                }

                // With Programmatic, clicking a header does not sort. Only code, such as the Sort
                // calls in testShadows, can order the bid and ask grids.
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                // Hides any column whose header text starts with an underscore. None of the four
                // columns added here does.
                if (Operators.CompareString(gridColumn.HeaderText.Substring(0, 1), "_", false) == 0)
                {
                    gridColumn.Visible = false;
                }
            }

            bidCellTemplate.Dispose();

            #endregion

            #region Ask Table & Grid

            dtAq.TableName = askTableName;
            DataColumnCollection askColumns = dtAq.Columns;
            System.Data.DataColumn askExchColumn = new System.Data.DataColumn();
            askExchColumn.ColumnName = "Exch";
            askExchColumn.DataType = typeof(string);
            askExchColumn.DefaultValue = string.Empty;
            askColumns.Add(askExchColumn);
            askExchColumn.Dispose();
            System.Data.DataColumn askPriceColumn = new System.Data.DataColumn();
            askPriceColumn.ColumnName = "Ask";
            askPriceColumn.DataType = typeof(decimal);
            askPriceColumn.DefaultValue = 0;
            askColumns.Add(askPriceColumn);
            askPriceColumn.Dispose();
            System.Data.DataColumn askSizeColumn = new System.Data.DataColumn();
            askSizeColumn.ColumnName = "Size";
            askSizeColumn.DataType = typeof(int);
            askSizeColumn.DefaultValue = 0;
            askColumns.Add(askSizeColumn);
            askSizeColumn.Dispose();
            System.Data.DataColumn askTimeColumn = new System.Data.DataColumn();
            askTimeColumn.ColumnName = "Time";
            askTimeColumn.DataType = typeof(string);
            askColumns.Add(askTimeColumn);
            askTimeColumn.Dispose();
            grid = dgvAsk;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.DataSource = dtAq;
            DataGridViewCell askCellTemplate = new DataGridViewTextBoxCell();
            askCellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (gridColumn.CellTemplate is DataGridViewTextBoxCell)
                {
                    gridColumn.CellTemplate = askCellTemplate;
                }

                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                if (Operators.CompareString(gridColumn.HeaderText.Substring(0, 1), "_", false) == 0)
                {
                    gridColumn.Visible = false;
                }
            }

            askCellTemplate.Dispose();

            #endregion

            #region Last Table & Grid

            // Columns are added as Time, Price, Size, Exch, so the trade grids list the time
            // first. The bid and ask grids list the exchange first.
            dtLt.TableName = lastTableName;
            DataColumnCollection lastColumns = dtLt.Columns;
            System.Data.DataColumn lastTimeColumn = new System.Data.DataColumn();
            lastTimeColumn.ColumnName = "Time";
            lastTimeColumn.DataType = typeof(string);
            lastColumns.Add(lastTimeColumn);
            lastTimeColumn.Dispose();
            System.Data.DataColumn lastPriceColumn = new System.Data.DataColumn();
            lastPriceColumn.ColumnName = "Price";
            lastPriceColumn.DataType = typeof(decimal);
            lastPriceColumn.DefaultValue = 0;
            lastColumns.Add(lastPriceColumn);
            lastPriceColumn.Dispose();
            System.Data.DataColumn lastSizeColumn = new System.Data.DataColumn();
            lastSizeColumn.ColumnName = "Size";
            lastSizeColumn.DataType = typeof(int);
            lastSizeColumn.DefaultValue = 0;
            lastColumns.Add(lastSizeColumn);
            lastSizeColumn.Dispose();
            System.Data.DataColumn lastExchColumn = new System.Data.DataColumn();
            lastExchColumn.ColumnName = "Exch";
            lastExchColumn.DataType = typeof(string);
            lastExchColumn.DefaultValue = string.Empty;
            lastColumns.Add(lastExchColumn);
            lastExchColumn.Dispose();
            grid = dgvLast;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.DataSource = dtLt;
            DataGridViewCell lastCellTemplate = new DataGridViewTextBoxCell();
            lastCellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (gridColumn.CellTemplate is DataGridViewTextBoxCell)
                {
                    gridColumn.CellTemplate = lastCellTemplate;
                }

                // The trade grids cannot be sorted at all, so rows stay newest-first by insertion
                // order.
                gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (Operators.CompareString(gridColumn.HeaderText.Substring(0, 1), "_", false) == 0)
                {
                    gridColumn.Visible = false;
                }
            }

            lastCellTemplate.Dispose();

            #endregion

            // Both calls read dgvQbid. Every bid and ask grid has the same default back color from
            // the designer, so both sets share this value.
            this.defaultRowBidAskColor = this.dgvQbid.DefaultCellStyle.BackColor;
        }

        /// <summary>
        /// The order of steps matters. bOnLoad goes up before the combo is bound. The registry
        /// geometry is applied before the form is shown. Both table sets are bound before the
        /// worker starts, and the update handler is attached before Start so the first update is
        /// not missed. The test button stays disabled until OnIQFeedConnected enables it.
        /// </summary>
        private void frmTimeAndSale_Load()
        {
            this.bOnLoad = true;
            this.SetTimeAndSaleFormSizeLocation();
            this.SetDataTablesAndBind2Grids(mTimeAndSalePublic.SetOfStock.Main);
            this.SetDataTablesAndBind2Grids(mTimeAndSalePublic.SetOfStock.Second);
            mTimeAndSalePublic.oQuoteWorker = new ClsQuoteWorker();
            mTimeAndSalePublic.oQuoteWorker.EventIQFeedParsedData += this.OnIqFeedUpdateQuotes;
            mTimeAndSalePublic.oQuoteWorker.Start();
            this.btSubscribeQouteTest.Enabled = false;
            // Built with the server address from PublicVar._serverIP. Connect and disconnect
            // handlers are attached before Start so that the first status change reaches the form.
            mTimeAndSalePublic.oTcpListener = new ClsTcpListener(PublicVar._serverIP);
            mTimeAndSalePublic.oTcpListener.eventIQFeedConnected += this.OnIQFeedConnected;
            mTimeAndSalePublic.oTcpListener.eventIQFeedDisconnected += this.OnIQFeedDisconnected;
            mTimeAndSalePublic.oTcpListener.Start();
            // The BindingSource over the dictionary yields key/value pairs. The key is shown in
            // the list, and the value is what cboFilterPrintByQty_SelectedValueChanged uses as the
            // row filter.
            cboFilterPrintByQty.DataSource = new BindingSource(mTimeAndSalePublic.dicFilterPrintBuQty, null);
            cboFilterPrintByQty.DisplayMember = "Key";
            cboFilterPrintByQty.ValueMember = "Value";
            this.bOnLoad = false;
        }

        /// <summary>
        /// Raised by the TCP listener, so each UI change is posted with BeginInvoke. The three
        /// posted calls run in order: status text, green color, then the test button is enabled.
        /// </summary>
        private void OnIQFeedConnected()
        {
            BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                ToolStripStatusLabel1.Text = "Data Feed is connected";
            }));
            BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                ToolStripStatusLabel1.ForeColor = Color.Green;
            }));
            BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                btSubscribeQouteTest.Enabled = true;
            }));
        }

        
        /// <summary>
        /// Posts the status text and red color. The test button keeps whatever enabled state it
        /// already had.
        /// </summary>
        private void OnIQFeedDisconnected()
        {
            BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                ToolStripStatusLabel1.Text = "Data Feed is disconnected";
            }));
            BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                ToolStripStatusLabel1.ForeColor = Color.Red;
            }));
        }


        /// <summary>
        /// Sets IsClosing so a running testShadows loop stops at its next check. It detaches the
        /// listener's events before stopping the listener, and stops the quote worker in two steps
        /// with its handler removed in between. Then it clears the shared worker reference and
        /// saves the geometry.
        /// </summary>
        private void frmTimeAndSale_FormClosing()
        {
            this.IsClosing = true;
            System.Diagnostics.Debug.Print("frmTimeAndSale_FormClosing");
            mTimeAndSalePublic.oTcpListener.eventIQFeedConnected -= this.OnIQFeedConnected;
            mTimeAndSalePublic.oTcpListener.eventIQFeedDisconnected -= this.OnIQFeedDisconnected;
            mTimeAndSalePublic.oTcpListener.Stop();
            ClsQuoteWorker oQuoteWorker = mTimeAndSalePublic.oQuoteWorker;
            if (oQuoteWorker != null)
            {
                oQuoteWorker.Prepare2Stop();
            }

            mTimeAndSalePublic.oQuoteWorker.EventIQFeedParsedData -= this.OnIqFeedUpdateQuotes;
            ClsQuoteWorker oQuoteWorker2 = mTimeAndSalePublic.oQuoteWorker;
            if (oQuoteWorker2 != null)
            {
                oQuoteWorker2.Stop();
            }

            mTimeAndSalePublic.oQuoteWorker = null;
            try
            {
                // Writes the same four values that SetTimeAndSaleFormSizeLocation reads, under
                // HKEY_LOCAL_MACHINE, which needs write access there. Any failure is logged and
                // closing carries on.
                RegistryKey subKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\");
                subKey.SetValue("FRMLVL2W", this.Size.Width);
                subKey.SetValue("FRMLVL2H", this.Size.Height);
                subKey.SetValue("FRMLVL2X", this.Location.X);
                subKey.SetValue("FRMLVL2Y", this.Location.Y);
                subKey.Close();
                PublicVar.oLoggerWorker.Print(string.Format(
                    "frmTimeAndSale_FormClosing: Width={0} Heght={1} X={2} Y={3} saved to registry.",
                    this.Size.Width, this.Size.Height, this.Location.X,
                    this.Location.Y));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                PublicVar.oLoggerWorker.Print(string.Format(
                    "frmTimeAndSale_FormClosing: Access to Windows registry denied. ({0})",
                    ex.Message));
                ProjectData.ClearProjectError();
            }

            // Joining the current thread cannot finish, so this just blocks the UI thread for the
            // 100 ms timeout.
            Thread.CurrentThread.Join(TimeSpan.FromMilliseconds(100.0));
        }

        /// <summary>
        /// Restores the form's size and position from four registry values. A value that is
        /// missing, blank or not an integer is replaced in the registry with the default from
        /// mTimeAndSalePublic. A valid value replaces that default: for example, "812" sets
        /// _frmlvl2w to 812, while "abc" writes the default back. If the key cannot be opened, the
        /// exception is logged and the designer size stays.
        /// </summary>
        private void SetTimeAndSaleFormSizeLocation()
        {
            try
            {
                // OpenSubKey returns null when the key is absent. The GetValue call just below
                // then throws, and the catch block handles it.
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
                string widthText = Conversions.ToString(registryKey.GetValue("FRMLVL2W"));
                int width;
                if (string.IsNullOrWhiteSpace(widthText) || !int.TryParse(widthText, out width))
                {
                    registryKey.SetValue("FRMLVL2W", mTimeAndSalePublic._frmlvl2w);
                }
                else
                {
                    mTimeAndSalePublic._frmlvl2w = width;
                }

                string heightText = Conversions.ToString(registryKey.GetValue("FRMLVL2H"));
                int height;
                if (string.IsNullOrWhiteSpace(heightText) || !int.TryParse(heightText, out height))
                {
                    registryKey.SetValue("FRMLVL2H", mTimeAndSalePublic._frmlvl2h);
                }
                else
                {
                    mTimeAndSalePublic._frmlvl2h = height;
                }

                string leftText = Conversions.ToString(registryKey.GetValue("FRMLVL2X"));
                int left;
                if (string.IsNullOrWhiteSpace(leftText) || !int.TryParse(leftText, out left))
                {
                    registryKey.SetValue("FRMLVL2X", mTimeAndSalePublic._frmlvl2x);
                }
                else
                {
                    mTimeAndSalePublic._frmlvl2x = left;
                }

                string topText = Conversions.ToString(registryKey.GetValue("FRMLVL2Y"));
                int top;
                if (string.IsNullOrWhiteSpace(topText) || !int.TryParse(topText, out top))
                {
                    registryKey.SetValue("FRMLVL2Y", mTimeAndSalePublic._frmlvl2y);
                }
                else
                {
                    mTimeAndSalePublic._frmlvl2y = top;
                }

                registryKey.Close();

                // Manual start position is needed, or Windows Forms would ignore the Location set
                // next.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(mTimeAndSalePublic._frmlvl2x, mTimeAndSalePublic._frmlvl2y);
                this.Size = new Size(mTimeAndSalePublic._frmlvl2w, mTimeAndSalePublic._frmlvl2h);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                PublicVar.oLoggerWorker.Print(
                    string.Format("SetTimeAndSaleFormSizeLocation: Access to Windows registry denied. ({0})",
                        ex.Message));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shared by both bid grids, and also called directly after each insert with null as e.
        /// That is why only sender is used. The grid must hold at least one row. Each insert pushes
        /// the old top row to index 1, so resetting index 1 is enough to keep exactly one
        /// highlighted row.
        /// </summary>
        private void dgvQbid_RowsAdded(object sender,
            System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            dataGridView.Rows[0].DefaultCellStyle.BackColor = this.topRowBidColor;
            if (dataGridView.Rows.Count > 1)
            {
                dataGridView.Rows[1].DefaultCellStyle.BackColor = this.defaultRowBidAskColor;
            }
        }

        /// <summary>
        /// Same as dgvQbid_RowsAdded, but for both ask grids, with YellowGreen as the top-row
        /// color.
        /// </summary>
        private void dgvQask_RowsAdded(object sender,
            System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            dataGridView.Rows[0].DefaultCellStyle.BackColor = this.topRowAskColor;
            if (dataGridView.Rows.Count > 1)
            {
                dataGridView.Rows[1].DefaultCellStyle.BackColor = this.defaultRowBidAskColor;
            }
        }

        /// <summary>
        /// Keeps the bid grids free of selection and scrolled to the top, where new rows appear.
        /// ClearSelection raises SelectionChanged again, but SelectedRows is then empty, so the
        /// second call does nothing.
        /// </summary>
        private void dgvQbid_SelectionChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            if (dataGridView.SelectedRows.Count > 0)
            {
                dataGridView.ClearSelection();
                if (dataGridView.FirstDisplayedScrollingRowIndex > 0)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                }
            }
        }

        /// <summary>
        /// The same selection reset, for both ask grids.
        /// </summary>
        private void dgvQask_SelectionChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            if (dataGridView.SelectedRows.Count > 0)
            {
                dataGridView.ClearSelection();
                if (dataGridView.FirstDisplayedScrollingRowIndex > 0)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                }
            }
        }

        /// <summary>
        /// The same selection reset, for both trade grids.
        /// </summary>
        private void dgvQlast_SelectionChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            if (dataGridView.SelectedRows.Count > 0)
            {
                dataGridView.ClearSelection();
                if (dataGridView.FirstDisplayedScrollingRowIndex > 0)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                }
            }
        }

        /// <summary>
        /// Shared by both trade grids. A grid named "dgvQlast" uses PrintColorLast, and any other
        /// grid uses PrintColorLast2, so this depends on the designer names. Only the row at
        /// e.RowIndex is colored. The color is set per cell, so it stays with that row as newer
        /// trades push it down.
        /// </summary>
        private void dgvQlast_RowsAdded(object sender,
            System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView) sender;
            Color color = !(Operators.CompareString(dataGridView.Name, "dgvQlast", false) != 0)
                ? this.PrintColorLast
                : this.PrintColorLast2;
            foreach (DataGridViewCell cell in dataGridView.Rows[e.RowIndex].Cells)
            {
                cell.Style.ForeColor = color;
            }
        }

        /// <summary>
        /// The button is hidden in the designer, so only code that makes it visible can reach this.
        /// </summary>
        private void btTestShadows_Click(object sender, EventArgs e)
        {
            this.testShadows();
        }

        /// <summary>
        /// Fills both bid/ask sets with random quotes and both trade tables with random trades. The
        /// do-while runs with iteration values 0 through 10000, so at most 10001 passes. Each pass
        /// ends with DoEvents, which keeps the window responsive and lets queued feed updates and a
        /// close request run in the middle of the loop.
        /// </summary>
        private void testShadows()
        {
            int iteration = 0;
            checked
            {
                do
                {
                    bool addRows = false;
                    int rowCount = 5;
                    if (this.IsClosing)
                    {
                        break;
                    }

                    // When the bid table holds a different number of rows than rowCount, both sets
                    // are emptied and the inner loop adds fresh rows instead of overwriting
                    // existing ones.
                    if (this.dtQbid.Rows.Count != rowCount)
                    {
                        if (this.dtQbid.Rows.Count != 0)
                        {
                            this.dtQbid.Clear();
                            this.dtQask.Clear();
                        }

                        if (this.dt2Qbid.Rows.Count != 0)
                        {
                            this.dt2Qbid.Clear();
                            this.dt2Qask.Clear();
                        }

                        addRows = true;
                    }
                    else
                    {
                        addRows = false;
                    }

                    int maxRowIndex = rowCount;
                    int rowIndex = 0;
                    // rowIndex runs from 0 to maxRowIndex inclusive. Load-data mode is switched on
                    // and off around each row.
                    while (rowIndex <= maxRowIndex)
                    {
                        if (this.IsClosing)
                        {
                            break;
                        }

                        this.dtQbid.BeginLoadData();
                        this.dtQask.BeginLoadData();
                        this.dt2Qbid.BeginLoadData();
                        this.dt2Qask.BeginLoadData();
                        System.Data.DataRow bidRow;
                        System.Data.DataRow askRow;
                        System.Data.DataRow bidRow2;
                        System.Data.DataRow askRow2;
                        if (addRows)
                        {
                            bidRow = this.dtQbid.NewRow();
                            askRow = this.dtQask.NewRow();
                            bidRow2 = this.dt2Qbid.NewRow();
                            askRow2 = this.dt2Qask.NewRow();
                            this.dtQbid.Rows.Add(bidRow);
                            this.dtQask.Rows.Add(askRow);
                            this.dt2Qbid.Rows.Add(bidRow2);
                            this.dt2Qask.Rows.Add(askRow2);
                        }
                        else
                        {
                            bidRow = this.dtQbid.Rows[rowIndex];
                            askRow = this.dtQask.Rows[rowIndex];
                            bidRow2 = this.dt2Qbid.Rows[rowIndex];
                            askRow2 = this.dt2Qask.Rows[rowIndex];
                        }

                        // dicExchDefTest is looked up by the row index as a string, such as "3",
                        // so it must contain every key from "0" to "5".
                        bidRow["Exch"] = mTimeAndSalePublic.dicExchDefTest[rowIndex.ToString()];
                        // Gives a price from 10.00 to 11.00 with two decimals. For example, a draw
                        // of 0.4567 rounds to 0.46, giving 10.46.
                        bidRow["Bid"] = 10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2);
                        // Sizes go 0, 10, 20 and so on. The checked context would throw on
                        // overflow rather than wrap.
                        bidRow["Size"] = checked (rowIndex*10);
                        bidRow["Time"] = DateTime.Now.ToShortTimeString();
                        // Set on every row, so after the loop it holds the last row written. The
                        // same is true of the other best-price fields below.
                        this.decBestBid = Conversions.ToDecimal(bidRow["Bid"]);
                        bidRow2["Exch"] = mTimeAndSalePublic.dicExchDefTest[rowIndex.ToString()];
                        bidRow2["Bid"] = 10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2);
                        bidRow2["Size"] = checked (rowIndex*10);
                        bidRow2["Time"] = DateTime.Now.ToShortTimeString();
                        this.decBestBid2 = Conversions.ToDecimal(bidRow2["Bid"]);
                        askRow["Exch"] = mTimeAndSalePublic.dicExchDefTest[rowIndex.ToString()];
                        askRow["Ask"] = 10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2);
                        askRow["Size"] = checked (rowIndex * 10);
                        askRow["Time"] = DateTime.Now.ToShortTimeString();
                        this.decBestAsk = Conversions.ToDecimal(askRow["Ask"]);
                        askRow2["Exch"] = mTimeAndSalePublic.dicExchDefTest[rowIndex.ToString()];
                        askRow2["Ask"] = 10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2);
                        askRow2["Size"] = checked (rowIndex * 10);
                        askRow2["Time"] = DateTime.Now.ToShortTimeString();
                        this.decBestAsk2 = Conversions.ToDecimal(askRow2["Ask"]);
                        // Sorts highest bid first and lowest ask first. This works because
                        // SetDataTablesAndBind2Grids made these columns sortable from code.
                        this.dgvQbid.Sort(this.dgvQbid.Columns["Bid"], ListSortDirection.Descending);
                        this.dgvQask.Sort(this.dgvQask.Columns["Ask"], ListSortDirection.Ascending);
                        this.dgv2Qbid.Sort(this.dgv2Qbid.Columns["Bid"], ListSortDirection.Descending);
                        this.dgv2Qask.Sort(this.dgv2Qask.Columns["Ask"], ListSortDirection.Ascending);
                        this.dt2Qbid.EndLoadData();
                        this.dt2Qask.EndLoadData();
                        this.dtQbid.EndLoadData();
                        this.dtQask.EndLoadData();
                        ++rowIndex;
                    }

                    if (this.IsClosing)
                    {
                        break;
                    }

                    System.Data.DataRow lastRow;
                    System.Data.DataRow lastRow2;
                    lastRow = this.dtQlast.NewRow();
                    lastRow2 = this.dt2Qlast.NewRow();
                    // Uses the same more-than-600 trim as the live handlers.
                    if (dtQlast.Rows.Count > 600)
                    {
                        dtQlast.BeginLoadData();
                        dtQlast.Rows[dtQlast.Rows.Count - 1].Delete();
                        dtQlast.EndLoadData();
                    }

                    if (dt2Qlast.Rows.Count > 600)
                    {
                        dt2Qlast.BeginLoadData();
                        dt2Qlast.Rows[dt2Qlast.Rows.Count - 1].Delete();
                        dt2Qlast.EndLoadData();
                    }

                    decimal price;
                    decimal price2 = new decimal();
                    lastRow["Exch"] = mTimeAndSalePublic.dicExchDefTest["2"];
                    price = new decimal(10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2));
                    lastRow["Price"] = price;
                    lastRow["Size"] = 200;
                    lastRow["Time"] = DateTime.Now.ToShortTimeString();
                    lastRow2["Exch"] = mTimeAndSalePublic.dicExchDefTest["2"];
                    price2 = new decimal(10.0 + Math.Round(mTimeAndSalePublic.rnd.NextDouble(), 2));
                    lastRow2["Price"] = price2;
                    lastRow2["Size"] = 200;
                    lastRow2["Time"] = DateTime.Now.ToShortTimeString();
                    // The color rules here are ordered differently from the live handlers. Bid and
                    // ask matches are checked only when the price fell or there is no earlier
                    // trade. Example: previous trade 10.40 and bid 10.50, then a trade at 10.50 is
                    // Green here, but IqFeedHandleQuote would color it Red.
                    if (decimal.Compare(price, this.decCurrentLast) < 0 ||
                        decimal.Compare(this.decCurrentLast, new decimal()) == 0)
                    {
                        if (decimal.Compare(price, this.decBestBid) == 0)
                        {
                            this.PrintColorLast = Color.Red;
                        }
                        else if (decimal.Compare(price, this.decBestAsk) == 0)
                        {
                            this.PrintColorLast = Color.LightSalmon;
                        }
                        else
                        {
                            this.PrintColorLast = Color.Gray;
                        }
                    }
                    else if (decimal.Compare(price, this.decCurrentLast) > 0)
                    {
                        this.PrintColorLast = Color.Green;
                    }

                    if (decimal.Compare(price2, this.decCurrentLast2) < 0 ||
                        decimal.Compare(this.decCurrentLast2, new decimal()) == 0)
                    {
                        if (decimal.Compare(price2, this.decBestBid2) == 0)
                        {
                            this.PrintColorLast2 = Color.Red;
                        }
                        else if (decimal.Compare(price2, this.decBestAsk2) == 0)
                        {
                            this.PrintColorLast2 = Color.LightSalmon;
                        }
                        else
                        {
                            this.PrintColorLast2 = Color.Gray;
                        }
                    }
                    else if (decimal.Compare(price2, this.decCurrentLast2) > 0)
                    {
                        this.PrintColorLast2 = Color.Green;
                    }

                    this.decCurrentLast = price;
                    this.dtQlast.Rows.InsertAt(lastRow, 0);
                    this.decCurrentLast2 = price2;
                    this.dt2Qlast.Rows.InsertAt(lastRow2, 0);
                    // Processes pending window messages, including queued BeginInvoke updates and
                    // a close request. The IsClosing checks then end the loop.
                    System.Windows.Forms.Application.DoEvents();
                    ++iteration;
                } while (iteration <= 10000);
            }
        }

        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set through reflection by
        /// calling its setter with true.
        /// </summary>
        private static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null,
                control, new object[1] {true});
        }

        /// <summary>
        /// Changes the main symbol. It returns without doing anything when the link checkbox is
        /// unchecked, or when the symbol is already the second set's symbol. The first call only
        /// stores the symbol. Later calls unsubscribe the old symbol and empty the main tables,
        /// even when the new symbol is the same as the old one.
        /// </summary>
        public void SubscribeForQuote(string symbol)
        {
            // A call from another thread runs on the form's thread, since the bound tables are
            // cleared and the form refreshed below.
            if (this.InvokeRequired)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(() => SubscribeForQuote(symbol)));
                return;
            }

            if (!this.chkLinkToRt.Checked || symbol.Equals(this.CurrentSymbol2))
            {
                return;
            }

            if (string.IsNullOrEmpty(this.CurrentSymbol))
            {
                this.CurrentSymbol = symbol;
            }
            else
            {
                mTimeAndSalePublic.oTcpListener.UnSubscribeForQuote(this.CurrentSymbol);
                this.CurrentSymbol = symbol;
                if (this.dtQbid.Rows.Count > 0)
                {
                    this.dtQbid.Clear();
                }

                if (this.dtQask.Rows.Count > 0)
                {
                    this.dtQask.Clear();
                }

                if (this.dtQlast.Rows.Count > 0)
                {
                    this.dtQlast.Clear();
                }
            }

            // CurrentSymbol is already set at this point, so updates for the new symbol pass the
            // filter in iQFeedHandleUpdate as soon as the subscription below starts them.
            this.lblCrntSym.Text = symbol;

            // Repaints right away, so the emptied grids and the new label show before any new data
            // arrives.
            Refresh();
            mTimeAndSalePublic.oTcpListener.SubscribeForQuote(symbol);
        }

        /// <summary>
        /// Sets the second symbol from the text box, trimmed and upper-cased, so " msft " becomes
        /// "MSFT". An empty symbol, or one equal to the main symbol, is ignored. Otherwise it
        /// follows the same unsubscribe, clear and subscribe order as SubscribeForQuote, without
        /// the link check.
        /// </summary>
        private void btSubscribe2_Click(object sender, System.EventArgs e)
        {
            string symbol = this.tbSymbol2.Text.Trim().ToUpper();
            if (symbol.Length == 0 || symbol.Equals(this.CurrentSymbol))
            {
                return;
            }

            if (string.IsNullOrEmpty(this.CurrentSymbol2))
            {
                this.CurrentSymbol2 = symbol;
            }
            else
            {
                mTimeAndSalePublic.oTcpListener.UnSubscribeForQuote(this.CurrentSymbol2);
                this.CurrentSymbol2 = symbol;
                if (this.dt2Qbid.Rows.Count > 0)
                {
                    this.dt2Qbid.Clear();
                }

                if (this.dt2Qask.Rows.Count > 0)
                {
                    this.dt2Qask.Clear();
                }

                if (this.dt2Qlast.Rows.Count > 0)
                {
                    this.dt2Qlast.Clear();
                }
            }

            this.lblCrntSym2.Text = symbol;
            this.Refresh();
            mTimeAndSalePublic.oTcpListener.SubscribeForQuote(symbol);
        }

        /// <summary>
        /// Enter acts as a click on the add button. SuppressKeyPress keeps that Enter from reaching
        /// KeyPress and the text box.
        /// </summary>
        private void tbSymbol2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            this.btSubscribe2.PerformClick();
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Filters typed characters. Basic Latin lowercase letters become uppercase ('a' becomes
        /// 'A'), and uppercase Latin letters pass unchanged. Control keys such as Backspace, and
        /// '/', pass through. ',' is replaced by 'p'. Everything else is swallowed with Handled,
        /// including digits and non-Latin letters, because IsLatin fails for those letters and they
        /// drop to the final branch.
        /// </summary>
        private void tbSymbol2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar))
            {
                if (this.IsLatin(e.KeyChar.ToString()))
                {
                    if (!char.IsLower(e.KeyChar))
                    {
                        return;
                    }

                    e.KeyChar = char.ToUpper(e.KeyChar);
                    return;
                }
            }

            if (char.IsControl(e.KeyChar) || e.KeyChar == '/')
            {
                return;
            }

            if (e.KeyChar == ',')
            {
                e.KeyChar = 'p';
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// True if any character in the string falls in the Unicode Basic Latin block, U+0000 to
        /// U+007F. Here it is only called with a one-character string.
        /// </summary>
        private bool IsLatin(string stringToCheck)
        {
            return Regex.IsMatch(stringToCheck, "\\p{IsBasicLatin}");
        }

        /// <summary>
        /// Subscribes the main set to the fixed symbol "QQQ", unsubscribing the current symbol
        /// first if there is one. Unlike SubscribeForQuote, it skips the link check, does not clear
        /// the tables and does not update lblCrntSym.
        /// </summary>
        private void btSubscribeQouteTest_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.CurrentSymbol))
            {
                this.CurrentSymbol = "QQQ";
            }
            else
            {
                mTimeAndSalePublic.oTcpListener.UnSubscribeForQuote(this.CurrentSymbol);
                this.CurrentSymbol = "QQQ";
            }

            mTimeAndSalePublic.oTcpListener.SubscribeForQuote("QQQ");
        }

        /// <summary>
        /// Attached to the form and to most of its controls. Focused refers only to the form
        /// itself, so FocusMe runs whenever the form does not hold focus directly.
        /// </summary>
        private void frmTimeAndSale_MouseEnter(object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                this.FocusMe();
            }
        }

        /// <summary>
        /// Ignored while Load is binding the combo. Otherwise it reads Value from the selected
        /// key/value pair through late binding and applies it as the RowFilter of both trade
        /// tables' default views, which the bound trade grids display. A value such as "Size &gt;=
        /// 100" would hide smaller trades, and an empty string shows every row. Filtered-out rows
        /// still count toward the 601-row cap.
        /// </summary>
        private void cboFilterPrintByQty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Conversions.ToBoolean(this.bOnLoad))
            {
                return;
            }

            string str = Conversions.ToString(NewLateBinding.LateGet(this.cboFilterPrintByQty.SelectedItem, null,
                "Value", new object[0], null, null, null));
            this.dtQlast.DefaultView.RowFilter = str;
            this.dt2Qlast.DefaultView.RowFilter = str;
        }
    }
}
