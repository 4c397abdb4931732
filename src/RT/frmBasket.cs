/*
 * Lets the user paste a basket of orders from a spreadsheet into a grid, then turns each row into
 * a basket order in a list owned by the caller. The constructor takes the caller's client and
 * order list. Load builds the empty basket table and binds it to the grid. The paste button fills
 * the table from the clipboard and enables Trade, and Trade clears and refills the list, then
 * closes with DialogResult.OK. Each order's exchange comes either from the exchange combo or, in
 * list mode, from PublicVar.dicBascketStock by ticker, where two checkboxes choose how NSDQ and
 * NYSE orders are routed.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static PublicClassLibrary.GeneralClasses;
using static RT.ClsDataTableHelper;

namespace RT
{
    public partial class frmBasket : MetroFramework.Forms.MetroForm
    {

        /// <summary>
        /// The caller's list, filled in place by Trade. It is cleared at the start of every Trade
        /// click, so any early return leaves it empty.
        /// </summary>
        private List<PublicVar.BasketOrder> _ListBasketOrders;
        /// <summary>
        /// Basket rows bound to the grid: created in Load, refilled by each paste, and set to null
        /// once Trade or Closing runs.
        /// </summary>
        private DataTable _dtBasket = null;
        private Client _client = null;
        // Follows chkUseExchList, which starts unchecked; Load checks it when there is a list.
        private bool _bUseExchList = false;
        /// <summary>
        /// Handlers are attached before InitializeComponent. The client and list are only read,
        /// never reassigned through the ref parameters. BasketOrders must be a List of
        /// PublicVar.BasketOrder, or the cast throws InvalidCastException.
        /// </summary>
        public frmBasket(ref Client client, ref object BasketOrders)
        {
            Load += frmBasket_Load;
            Closing += frmBasket_Closing;
            InitializeComponent();
            _client = client;
            _ListBasketOrders = (List<PublicVar.BasketOrder>)BasketOrders;
        }
        private void frmBasket_Load(object sender, EventArgs e)
        {
            // The list checkbox can only be used when symbol-to-exchange entries were loaded.
            // Checking it here fires its handler, which sets up the routing boxes and the exchange
            // combo; left unchecked, the exchange combo serves every row.
            if (PublicVar.dicBascketStock.Count == 0)
            {
                chkUseExchList.Checked = false;
                chkUseExchList.Enabled = false;
            }
            else
            {
                chkUseExchList.Checked = true;
                chkUseExchList.Enabled = true;
            }

            // Trade stays off until a paste leaves at least one row in the grid.
            btBasketTrade.Enabled = false;
            _dtBasket = ClsDataTableHelper.CreateDtBasket();

            dgvBasket.DataSource = _dtBasket;
            dgvBasket.RowHeadersVisible = false;

            // One centered text cell becomes the template for every text column, so the cells
            // created for pasted rows are centered.
            var dgvText = new DataGridViewTextBoxCell();
            dgvText.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn col in dgvBasket.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (col.CellTemplate is DataGridViewTextBoxCell)
                    col.CellTemplate = dgvText;
                // Programmatic sort mode keeps a header click from reordering the rows.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;

                // Columns whose header starts with an underscore stay in the table but are hidden
                // from the user.
                if (Operators.CompareString(col.HeaderText.Substring(0, 1), "_", false) == 0)
                {
                    col.Visible = false;
                }

            }
            dgvText.Dispose();
            dgvBasket.ClearSelection();

        }

        private void btBasketTrade_Click(object sender, EventArgs e)
        {
            // Cleared first so that no return path below leaves orders from an earlier basket in
            // the caller's list.
            _ListBasketOrders.Clear();
            //つコ:༼☯﹏☯;༽ つ:Basket trading

            if (_client.isClientRunning() == false)
            {
                PublicVar.oLoggerWorker.Print("btBasketTrade_Click: Client is not running");
                _dtBasket = null;
                // Closing with OK on this path and the next one hands the caller an empty list
                // rather than cancelling the dialog.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            
            // With no item selected, the exchange is taken as empty.
            String sExchange = (this.cboExchange.SelectedIndex != -1) ? cboExchange.Text : String.Empty;
            
            // An empty exchange only matters outside list mode, because in list mode each row
            // takes its exchange from the dictionary.
            if(String.IsNullOrEmpty(sExchange) && !_bUseExchList)
            {
                PublicVar.oLoggerWorker.Print("btBasketTrade_Click: Exchange is empty");
                _dtBasket = null;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            bool hidden = chkHidden.Checked;
            foreach (DataRow dr in _dtBasket.Rows)
            {
                PublicVar.BasketOrder basketOrder = new PublicVar.BasketOrder();
                // Only the first character of the side cell counts, so "Buy", "b" or "BOT" all
                // read as B. An empty side cell gives '\0', an unrecognized side.
                string sdirect = Conversions.ToString(dr[(int)eDtBasketColumns.Side].ToString().ToUpper().FirstOrDefault());
                string ticker = Conversions.ToString(dr[(int)eDtBasketColumns.Tiker]);
                // Outside list mode every row gets the combo's text. In list mode the ticker is
                // looked up as pasted and the exchange found is upper-cased, so "nsdq" in the list
                // matches "NSDQ" below. A ticker missing from the dictionary gives "".
                string exchng = (!_bUseExchList) ? cboExchange.Text: (PublicVar.dicBascketStock.ContainsKey(ticker)) ? PublicVar.dicBascketStock[ticker].ToUpper() : "";

                // Rows without an exchange are dropped without a log line.
                if (String.IsNullOrEmpty(exchng))
                    continue;

                String msgSideErr;

                if (Operators.CompareString(sdirect, "B", false) == 0 || Operators.CompareString(sdirect, "S", false) == 0)
                {
                    msgSideErr = "btBasketTrade_Click: " + string.Format("Side [{0}]", dr[(int)eDtBasketColumns.Side].ToString().ToUpper());
                    basketOrder.Ticker = ticker;
                    basketOrder.Side = (Operators.CompareString(sdirect, "B", false) == 0) ? "B" : "S";
                    basketOrder.Qtty = Conversions.ToInteger(dr[(int)eDtBasketColumns.Qtty]);
                        
                    // A hidden order is sent with its price negated: a pasted 12.5 becomes -12.5,
                    // and 0 stays 0.
                    basketOrder.Price = Conversions.ToDouble((!hidden) ?  dr[(int)eDtBasketColumns.Price] : Operators.MultiplyObject(dr[(int)eDtBasketColumns.Price], -1));
                    // The type is chosen after the negation, so only a zero price gives MARKET;
                    // 12.5 and -12.5 both give LIMIT.
                    basketOrder.OrderType = ((Decimal.Compare(new Decimal(basketOrder.Price), 0m) == 0) ? (int)enmOrderPriceTypes.MARKET : (int)enmOrderPriceTypes.LIMIT);

                    // In list mode one of the two routing boxes must be checked, otherwise the row
                    // is skipped and nothing is logged for it.
                    if (_bUseExchList)
                    {
                        if (chkNSDQ_OPG.Checked)
                        {                        
                            if (Operators.CompareString(exchng, "NSDQ", false) == 0)
                            {
                                // NSDQ orders keep their exchange name but get the negated order
                                // type, so MARKET becomes -MARKET. Other exchanges pass unchanged.
                                basketOrder.OrderType *= -1;                                
                            }
                        }
                        else if(chkNSDQMOO_LOO.Checked)
                        { 
                            // NSDQ and NYSE are renamed by order type: a price of 0 gives NSDQMOO
                            // or NYSEMOO, and any other price gives NSDQLOO or NYSELOO. Other
                            // exchanges keep their name.
                            if (Operators.CompareString(exchng, "NSDQ", false) == 0)
                            { 
                                exchng = (basketOrder.OrderType == (int)enmOrderPriceTypes.MARKET ? "NSDQMOO" : "NSDQLOO");
                            }
                            else if (Operators.CompareString(exchng, "NYSE", false) == 0)
                            {
                                exchng = (basketOrder.OrderType == (int)enmOrderPriceTypes.MARKET ? "NYSEMOO" : "NYSELOO");
                            }                        
                        }
                        else
                            continue;
                    }
                    basketOrder.Exchange = exchng;
                    _ListBasketOrders.Add(basketOrder);
                }
                else
                {
                    msgSideErr = "btBasketTrade_Click: " + string.Format("Side [{0}] is not recognized", dr[(int)eDtBasketColumns.Side].ToString().ToUpper());
                }

                // Accepted rows are logged with their side as well, not only the rejected ones.
                PublicVar.oLoggerWorker.Print(msgSideErr);
            }


            _dtBasket = null;
            
            DialogResult = DialogResult.OK;            
            Close();
             

        }

        /// <summary>
        /// Releases the form's references to the table and the client; the caller's order list
        /// keeps what Trade put in it.
        /// </summary>
        private void frmBasket_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _dtBasket = null;
            _client = null;
        }

        private void btPaste_Click(object sender, EventArgs e)
        {

            // The grid is unbound while the table is rebuilt and is rebound only after a full
            // read. If the clipboard is empty or holds no text, or an exception occurs, the grid
            // stays unbound and shows no rows, so Trade ends up disabled.
            dgvBasket.DataSource = null;
            try
            {
                IDataObject oData = Clipboard.GetDataObject();
                if (!(oData is null))
                {
                    // Mono's X11 clipboard hands another program's copy over as text alone: a
                    // spreadsheet's copy is a line a row, cells separated by tabs.
                    bool bCsv = oData.GetDataPresent(DataFormats.CommaSeparatedValue);
                    if (bCsv || oData.GetDataPresent(DataFormats.Text))
                    {
                        // CSV arrives as a stream and plain text as a string, and both are read
                        // line by line through one TextReader.
                        TextReader reder = bCsv ? new StreamReader((Stream)oData.GetData(DataFormats.CommaSeparatedValue)) : (TextReader)new StringReader((string)oData.GetData(DataFormats.Text));
                        string Line4Reading = "";

                        // Earlier rows are discarded before reading, even if every new line is
                        // then rejected.
                        _dtBasket.Clear();
                        // Peek returns -1 at the end of the data. A '\0' character also ends the
                        // loop, since only positive values continue it.
                        while (reder.Peek() > 0)
                        {
                            Line4Reading = reder.ReadLine();
                            Array Results;
                            string Separ = bCsv ? System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator : "\t";
                            // CSV cells are split on the current culture's list separator. This
                            // must match the separator the spreadsheet used when it put CSV on the
                            // clipboard, or rows fail the column check below.
                            Results = Line4Reading.Split(Separ.ToCharArray());

                            // A line is rejected, with a log entry and a message box for each, if
                            // it has more cells than the table has columns or fewer than three
                            // cells. A blank line splits into one cell and is rejected too.
                            if (_dtBasket.Columns.Count < (Results.GetUpperBound(0) + 1) || (Results.GetUpperBound(0) < 2))
                            {
                                string strMsg = "btPaste_Click: Skipped data [" + Line4Reading + "]";
                                PublicVar.oLoggerWorker.Print(strMsg);
                                MetroFramework.MetroMessageBox.Show(this, "Unrecognized data [" + Line4Reading + "]", "Clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                var rw = _dtBasket.NewRow();
                                // Cells fill columns by position: a line with four cells fills
                                // columns 0 to 3, and any later columns keep their defaults.
                                for (int idx = 0; idx <= Results.GetUpperBound(0); idx++)
                                {
                                    string cell = Results.GetValue(idx).ToString();
                                    if (idx == (int)eDtBasketColumns.Price)
                                    {
                                        // A blank price becomes 0, which later means a market
                                        // order. Otherwise the decimal mark is converted to
                                        // PublicClassLibrary.GeneralClasses.localDecSep: "." becomes decSep when decSep is not
                                        // ".", and "," becomes "." when it is.
                                        if (String.IsNullOrWhiteSpace(cell))
                                            rw[idx] = 0;
                                        else                                            
                                            rw[idx] = (Operators.CompareString(PublicClassLibrary.GeneralClasses.localDecSep, ".", false) != 0) ? cell.Replace(".", PublicClassLibrary.GeneralClasses.localDecSep) : cell.Replace(",", PublicClassLibrary.GeneralClasses.localDecSep);
                                    }
                                    else
                                    {
                                        rw[idx] = cell;
                                    }

                                }
                                _dtBasket.Rows.Add(rw);
                            }
                        }

                        reder.Close();
                        dgvBasket.DataSource = _dtBasket;

                    }
                    else
                    {
                        MetroFramework.MetroMessageBox.Show(this, "Clipboard data does not seems to be copied from Excel!", "Clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                                        
                }
                else
                    MetroFramework.MetroMessageBox.Show(this, "Clipboard is empty!", "Clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
            catch (Exception ex)
            {
                PublicVar.oLoggerWorker.Print("btPaste_Click: Error [" + ex.Message + "]");
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "Clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Enabled only when the rebound grid shows at least one accepted row.
            btBasketTrade.Enabled = (dgvBasket.Rows.Count > 0);
            dgvBasket.ClearSelection();
        }

        private bool HasOrderDataInBasketRow(ref DataRow basketrow)
        {
            string strProc = "HasOrderDataInBasketRow: ";

            if (String.IsNullOrEmpty(Conversions.ToString(basketrow[(int)eDtBasketColumns.Tiker])))
            {
                PublicVar.oLoggerWorker.Print(strProc + "Symbol is empty");
                return false;
            }

            int qtty = 0;
            string svalue = basketrow[(int)eDtBasketColumns.Qtty].ToString();
            if (!int.TryParse(svalue, out qtty) || qtty == 0)
            {
                PublicVar.oLoggerWorker.Print(strProc + "Quantity is empty or zero");
                return false;
            }

            return true;
        }


        private void chkUseExchList_CheckedChanged(object sender, EventArgs e)
        {
            // Set first, because the route handler fired by the assignments below reads it.
            _bUseExchList = chkUseExchList.Checked;
            chkNSDQ_OPG.Enabled = _bUseExchList;
            chkNSDQMOO_LOO.Enabled = _bUseExchList;
            cboExchange.Enabled = (_bUseExchList ? false : true);
            // Turning list mode on selects MOO/LOO. Checking chkNSDQMOO_LOO fires
            // chkTypeOfRoute_CheckedChanged, which already clears chkNSDQ_OPG, so the assignment
            // after it changes nothing. Turning list mode off clears both boxes, and the route
            // handler does nothing because _bUseExchList is already false.
            if (_bUseExchList)
            {
                chkNSDQMOO_LOO.Checked = _bUseExchList;
                chkNSDQ_OPG.Checked = !_bUseExchList;
            }
            else
            {
                chkNSDQ_OPG.Checked = _bUseExchList;
                chkNSDQMOO_LOO.Checked = _bUseExchList;
            }
        }

        /// <summary>
        /// While list mode is on, keeps the two routing boxes opposite. Unchecking chkNSDQMOO_LOO
        /// checks chkNSDQ_OPG, whose own event then sets chkNSDQMOO_LOO to false, a value it
        /// already has, so the chain stops there.
        /// </summary>
        private void chkTypeOfRoute_CheckedChanged(object sender, EventArgs e)
        {
            if (_bUseExchList)
            {
                MetroFramework.Controls.MetroCheckBox ch_gen = (MetroFramework.Controls.MetroCheckBox)sender;
                if (ch_gen.Equals(chkNSDQ_OPG))
                {
                    chkNSDQMOO_LOO.Checked = (!chkNSDQ_OPG.Checked);
                }
                else if (ch_gen.Equals(chkNSDQMOO_LOO))
                {
                    chkNSDQ_OPG.Checked =  (!chkNSDQMOO_LOO.Checked);
                }
            }
        }

        private void btBascketHelp_Click(object sender, EventArgs e)
        {
            // The help form is shown modally and disposed once it closes.
            var form = new frmBascketHelp();
 
            form.ShowDialog(this);
            form.Dispose();         

        }

      
    }
}
