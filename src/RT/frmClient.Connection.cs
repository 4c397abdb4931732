/*
 * Drives the order grid, the server connection and the order-entry controls of the client form. In
 * the grid, a right-click opens cancel menus and a left-click on a coloured Symbol cell cancels
 * that order. Selecting a row shows replace controls prefilled from the dtOrders row. The Connect
 * button retries client.Connect on the UI thread and routes each server error message to its own
 * handling. An unrequested drop starts QuickReconnect on a worker thread, which posts its UI work
 * back through BeginInvoke. The flags bDisabledByMe, PublicVar.connectedUser and
 * PublicVar.bdgvOrderInit are shared between these handlers and decide which branch runs.
 * Price-type and side changes refill the price boxes from the dicQuotesRows quote rows.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using static PublicClassLibrary.GeneralClasses;
using RT.My.Resources;

namespace RT
{
    public partial class frmClient : MetroForm
    {

        #region DataGridViewEvents
        
        /// <summary>
        /// Only clicks on a data row do anything, because HitTest gives RowIndex -1 for headers and
        /// empty space. A right-click opens the cancel menu for any order whose Status is not
        /// Filled. A left-click does nothing while PublicVar.bdgvOrderInit is set.
        /// </summary>
        private void dgvOrders_MouseClick(object sender, MouseEventArgs e)
        {
            var Hit = dgvOrders.HitTest(e.X, e.Y);

            int iRowIndex = Hit.RowIndex;
            if (iRowIndex != -1)
            {
                DataGridViewRow row = dgvOrders.Rows[iRowIndex];
                DataGridViewRow rowOrder = row;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Status holds the enum member's name as text, so it is compared with
                    // Enum.GetName. The false argument makes this a binary, case-sensitive
                    // comparison.
                    if (Operators.ConditionalCompareObjectNotEqual(rowOrder.Cells["Status"].Value, Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Filled), false))
                    {
                        // Both menu fields still hold the items from the previous right-click when
                        // they are passed here. They get new items just below.
                        PublicVar.DisposeLastMenu(mnu_dgvOrders_CancelOrder, mnu_dgvOrders_CancelAllOrderBySymbol);
                        var ContextMenuStripDgvOrders = new System.Windows.Forms.ContextMenuStrip();

                        // Each right-click builds a new strip with new items (Mono draws an item
                        // that an earlier strip showed blank and gives it no clicks); setting the
                        // property wires the click handler. The item's Tag carries the row, which
                        // the click handler reads back.
                        mnu_dgvOrders_CancelOrder = new ToolStripMenuItem();
                        // Add returns the new item's index, which is used to fetch the item back
                        // for styling.
                        int i = ContextMenuStripDgvOrders.Items.Add(mnu_dgvOrders_CancelOrder);
                        string symbol = Conversions.ToString(rowOrder.Cells["Symbol"].Value);
                        // The PriceType cell holds an enmOrderPriceTypes value, and GetName turns
                        // it into its member name for the caption, such as LIMIT.
                        string ordertypedesc = Enum.GetName(typeof(enmOrderPriceTypes), RuntimeHelpers.GetObjectValue(rowOrder.Cells["PriceType"].Value));
                        var withBlock = ContextMenuStripDgvOrders.Items[i];
                        withBlock.ForeColor = Color.Brown;
                        // With Side B, SetPrice 12.5 and a LIMIT order on symbol XYZ, the caption
                        // reads "Cancel B $12.5 LIMIT Order for Symbol XYZ".
                        withBlock.Text = string.Format("Cancel {0} ${1} {2} Order for Symbol {3}", row.Cells["Side"].Value, row.Cells["SetPrice"].Value, ordertypedesc, symbol);
                        withBlock.Font = new Font(Font, FontStyle.Bold);
                        withBlock.Image = Resources.Trade1;
                        withBlock.Tag = row;
                        withBlock = null;

                        mnu_dgvOrders_CancelAllOrderBySymbol = new ToolStripMenuItem();
                        i = ContextMenuStripDgvOrders.Items.Add(mnu_dgvOrders_CancelAllOrderBySymbol);
                        var withBlock1 = ContextMenuStripDgvOrders.Items[i];
                        withBlock1.ForeColor = Color.Red;
                        withBlock1.Text = string.Format("Cancel All Orders of Symbol {0}", symbol);
                        withBlock1.Font = new Font(Font, FontStyle.Bold);
                        withBlock1.Image = Resources.Trade1;
                        // This item's Tag holds only the symbol string, while the first item's Tag
                        // holds the whole row. Each click handler must cast to the type its item
                        // carries.
                        withBlock1.Tag = symbol;

                        // The point is relative to the grid and sits 22 pixels left of the
                        // pointer.
                        ContextMenuStripDgvOrders.Show(dgvOrders, new Point(e.Location.X - 22, e.Location.Y));
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Left && !PublicVar.bdgvOrderInit)
                {
                    // A left-click on the Symbol cell cancels at once, with no menu. This only
                    // happens when the Symbol cell's back colour differs from the Side cell's (the
                    // same test that shows the "No" cursor on hover) and is not grey.
                    if (Hit.ColumnIndex == dgvOrders.Columns["Symbol"].Index)
                    {
                        // The colour test matches the one in dgvOrders_CellMouseEnter. The extra
                        // LightGray check keeps a second click from sending a second cancel.
                        if (rowOrder.Cells["Symbol"].Style.BackColor != rowOrder.Cells["Side"].Style.BackColor && rowOrder.Cells["Symbol"].Style.BackColor != Color.LightGray)
                        {
                            // The cell is greyed before the cancel is sent, and a grey cell sends
                            // none, so later clicks on this row wait for the order's answer.
                            rowOrder.Cells["Symbol"].Style.BackColor = Color.LightGray;
                            // _ClOrderId is the row key. FillReplaceBox uses the same column to
                            // find the order in dtOrders.
                            string sClOrderID = Conversions.ToString(rowOrder.Cells["_ClOrderId"].Value);
                            PublicVar.oLoggerWorker.Print(string.Format("dgvOrders_LeftClick_ColoredBox: Sending CancelOrder for Symbol {0} ClOrdId {1}", RuntimeHelpers.GetObjectValue(rowOrder.Cells["Symbol"].Value), sClOrderID));
                            CancelOrderBy_ClOrderId(sClOrderID);
                        }
                    }
                    else if (dgvOrders.SelectedRows.Count != 0)
                    {
                        FillReplaceBox();
                    }
                }
                rowOrder = null;
            }
        }

        /// <summary>
        /// Shows the No cursor over a Symbol cell whose back colour differs from its Side cell, and
        /// sets that cell's tooltip to the price type name. Elsewhere it restores the Default
        /// cursor. The cursor is only written when it would change. Unlike the click handler, this
        /// hover test does not exclude LightGray cells.
        /// </summary>
        private void dgvOrders_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            Cursor c = dgvOrders.Cursor;
            if (e.RowIndex > -1)
            {
                var row = dgvOrders.Rows[e.RowIndex];
                DataGridViewRow rowOrder = row;
                if (e.ColumnIndex == dgvOrders.Columns["Symbol"].Index)
                {
                    if (rowOrder.Cells["Symbol"].Style.BackColor != rowOrder.Cells["Side"].Style.BackColor)
                    {
                        if (c != Cursors.No)
                        {
                            dgvOrders.Cursor = Cursors.No;
                        }
                        rowOrder.Cells["Symbol"].ToolTipText = Enum.GetName(typeof(enmOrderPriceTypes), RuntimeHelpers.GetObjectValue(rowOrder.Cells["PriceType"].Value));
                    }
                    else if (c != Cursors.Default)
                    {
                        dgvOrders.Cursor = Cursors.Default;
                    }
                }
                else if (c != Cursors.Default)
                {
                    dgvOrders.Cursor = Cursors.Default;
                }
                rowOrder = null;
            }
            else if (c != Cursors.Default)
            {
                dgvOrders.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the Symbol column needs a reset here, because dgvOrders_CellMouseEnter already sets
        /// the cursor for any other cell entered.
        /// </summary>
        private void dgvOrders_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dgvOrders.Columns["Symbol"].Index == e.ColumnIndex && dgvOrders.Cursor != Cursors.Default)
                {
                    dgvOrders.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// While the grid is initialising, or nothing is selected, the replace controls are hidden
        /// and the cursor is reset.
        /// </summary>
        private void dgvOrders_SelectionChanged(object sender, EventArgs e)
        {
            if (!PublicVar.bdgvOrderInit && dgvOrders.SelectedRows.Count != 0)
            {
                FillReplaceBox();
            }
            else
            {
                cntrlReplaceOnOff(false);
                if (dgvOrders.Cursor != Cursors.Default)
                {
                    dgvOrders.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Shows the replace controls only for LIMIT, STOP, STOP_LIMIT and STOP_LIMIT_SMART orders
        /// whose status is New, PartiallyFilled or Replaced. Any other case, or no dtOrders row for
        /// the selected _ClOrderId, hides them. Rows.Find needs a primary key on dtOrders.
        /// SelectedRows[0] relies on every caller first checking that a row is selected.
        /// </summary>
        private void FillReplaceBox()
        {
            DataRow orderRow = dtOrders.Rows.Find(RuntimeHelpers.GetObjectValue(dgvOrders.SelectedRows[0].Cells["_ClOrderId"].Value));
            if (orderRow != null)
            {
                // In dtOrders, PriceType is compared with the enum value itself, while Status is
                // compared with the enum name as text.
                if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderRow["PriceType"], enmOrderPriceTypes.LIMIT, false))
                    || Conversions.ToBoolean(Operators.CompareObjectEqual(orderRow["PriceType"], enmOrderPriceTypes.STOP, false))
                    || Conversions.ToBoolean(Operators.CompareObjectEqual(orderRow["PriceType"], enmOrderPriceTypes.STOP_LIMIT, false))
                    || Conversions.ToBoolean(Operators.CompareObjectEqual(orderRow["PriceType"], enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                {
                    object orderStatus = orderRow["Status"];
                    if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderStatus, Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.New), false))
                        || Conversions.ToBoolean(Operators.CompareObjectEqual(orderStatus, Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.PartiallyFilled), false))
                        || Conversions.ToBoolean(Operators.CompareObjectEqual(orderStatus, Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Replaced), false)))
                    {
                        object priceType = orderRow["PriceType"];
                        // Only the stop-limit types pass LmtPrice2. For the others dLmtPrice2
                        // stays at its default 0, which hides the second limit box.
                        if (!Conversions.ToBoolean(Operators.CompareObjectEqual(priceType, enmOrderPriceTypes.STOP_LIMIT, false)) && !Conversions.ToBoolean(Operators.CompareObjectEqual(priceType, enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                        {
                            cntrlReplaceOnOff(true, Conversions.ToDouble(orderRow["SetPrice"]), Conversions.ToInteger(orderRow["Qty"]));
                        }
                        else
                        {
                            cntrlReplaceOnOff(true, Conversions.ToDouble(orderRow["SetPrice"]), Conversions.ToInteger(orderRow["Qty"]), Conversions.ToDouble(orderRow["LmtPrice2"]));
                        }
                    }
                    else
                    {
                        cntrlReplaceOnOff(false);
                    }
                }
                else
                {
                    cntrlReplaceOnOff(false);
                }
            }
            else
            {
                cntrlReplaceOnOff(false);
            }
        }

        /// <summary>
        /// Each box is visible only when bOn is true and its value is nonzero. Every value is
        /// written even when hidden, so turning off resets all three to 0. For a LIMIT order at
        /// 10.5 for 100 shares, the button, price and quantity show and the LmtPrice2 box stays
        /// hidden. NumericUpDown.Value throws if a value falls outside the control's Minimum and
        /// Maximum, so those ranges must include 0 and the order's prices.
        /// </summary>
        private void cntrlReplaceOnOff(bool bOn, double dPrice = 0, int iQty = 0, double dLmtPrice2 = 0)
        {
            btReplaceOrder.Visible = bOn;
            nudPriceReplace.Visible = bOn && dPrice != 0;
            nudPriceReplace.Value = (decimal)dPrice;
            nudQtyReplace.Visible = bOn && iQty != 0;
            nudQtyReplace.Value = iQty;
            nudLmtPrice2Replace.Visible = bOn && dLmtPrice2 != 0;
            nudLmtPrice2Replace.Value = (decimal)dLmtPrice2;
        }

        #endregion

        #region IConnection

        /// <summary>
        /// Switches the form between connected and disconnected states. It runs on the UI thread,
        /// called directly from btConnect_Click or posted by QuickReconnect. On disconnect it
        /// closes the time-and-sale window and may start an automatic reconnect.
        /// </summary>
        private void SetConnectionStatusEnviroment(bool bStatus)
        {
            btCancelAll.Enabled = bStatus;
            btSubscribe.Enabled = bStatus;
            chkHidden.Enabled = bStatus;
            btCoverAllMkt.Enabled = bStatus;
            lbxSavedSymbols.Enabled = bStatus;
            btTimeAndSale.Enabled = bStatus;
            btOurWebChart.Enabled = bStatus;
            if (bStatus)
            {
                // Clearing this flag on connect means a later drop the user did not ask for can
                // trigger the auto-reconnect test in the disconnect branch.
                bDisabledByMe = false;
                picConn.Image = PublicVar.picConnected;
                // A non-empty connectedUser is one of the conditions for auto-reconnect. It is set
                // on connect and cleared at the end of the disconnect branch, after the test. Once
                // one disconnect has run, a failed Connect attempt that calls this with false
                // finds it empty and starts no QuickReconnect.
                PublicVar.connectedUser = PublicVar._machineID;
                btConnect.Text = "Disconnect";
                EnableSendOrderKeys();
                bTcpDataLogged = false;
                TcpDataChkCnt = 0;

                BackgroundCheckUpdate();
            }
            else
            {
                picConn.Image = PublicVar.picDisconnected;
                btConnect.Text = "Connect";
                btBuyMKT.Enabled = false;
                btSellMKT.Enabled = false;
                if (frmTimeAndSale != null)
                {
                    frmTimeAndSale.Close();
                    // Close raises FormClosed, whose handler has already set the field to null.
                    frmTimeAndSale?.Dispose();
                    frmTimeAndSale = null;
                }
                // A reconnect starts only if the user did not press Disconnect,
                // PublicVar.bAutoReconnect is on, and a user was recorded as connected. It runs on
                // a new thread so its Connect calls and sleeps do not block the form.
                if (Conversions.ToBoolean(Operators.NotObject(bDisabledByMe)) & PublicVar.bAutoReconnect && PublicVar.connectedUser.Length > 0)
                {
                    lblStatus.Text = "Trying to Reconnect";
                    new Thread(QuickReconnect).Start();
                }
                PublicVar.connectedUser = string.Empty;
            }
        }

        /// <summary>
        /// The flag is cleared before the thread starts, so each call after it is set starts at
        /// most one check. The thread is marked background so it does not keep the process alive on
        /// exit.
        /// </summary>
        private void BackgroundCheckUpdate()
        {
            if (PublicVar.bCheckUpdate)
            {
                PublicVar.bCheckUpdate = false;
                lblStatus.Text = "Trying to check update";
                var processClientUpdate = new Thread(PublicVar.CheckUpdate);
                processClientUpdate.IsBackground = true;
                processClientUpdate.Start();
            }
        }

        /// <summary>
        /// If AlphaTraderPro.exe is running from the app folder, its file name is passed to the
        /// updater; otherwise the text NA is passed. The updater receives the server IP, that name
        /// and RT.exe, in that order. It is started before the Alpha process is killed and this
        /// form closes.
        /// </summary>
        public void UpdateMe()
        {
            bool bAlphaClientRunning = false;
            string sAlphaFileName = "NA";
            Process processAlpha = null;
            if (PublicVar.IsRunning(PublicVar.AppPath + "AlphaTraderPro.exe", ref processAlpha))
            {
                bAlphaClientRunning = true;
                sAlphaFileName = Path.GetFileName(processAlpha.MainModule.FileName);
            }
            MetroMessageBox.Show(this, "\r\n" + "RT The platform will be updated", string.Format("New updates found. {0}", bAlphaClientRunning == false ? "[RT]" : "[Alpha]"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            Process.Start(PublicVar.AppPath + "rtupdater.exe", string.Format("{0} {1} {2}", PublicVar._serverIP, sAlphaFileName, "RT.exe"));
            if (bAlphaClientRunning)
            {
                processAlpha.Kill();
            }
            Close();
        }

        /// <summary>
        /// Runs on a worker thread, so each UI change is posted with BeginInvoke. It makes up to
        /// six attempts (attemp 0 to 5) with a 300 ms pause, but only keeps retrying while the
        /// error contains "Shutting down gracefully". The button is re-enabled whatever the
        /// outcome.
        /// </summary>
        private void QuickReconnect()
        {
            Thread.Sleep(300);
            this.BeginInvoke((MethodInvoker)delegate
                {
                    SoundPlayer snd = new SoundPlayer
                    {
                        Stream = Resources.warn
                    };
                    snd.Play();
                });
            int attemp = 0;
            do
            {
                PublicVar.oLoggerWorker.Print(string.Format("QuickReconnect> Attemp {0}", attemp));
                string sError = string.Empty;
                // Convert.ToUInt16 throws unless the port value is within 0 to 65535.
                if (client.Connect(PublicVar._serverIP, Convert.ToUInt16(PublicVar._serverPort), PublicVar.GetHid(PublicVar._machineID, PublicVar._machinePass, PublicVar._clientVer), ref sError))
                {
                    PublicVar.oLoggerWorker.Print(string.Format("QuickReconnect> Attemp {0} Connected", attemp));
                    // The status change is posted rather than called, because this thread may not
                    // touch controls. Passing true also clears bDisabledByMe.
                    base.BeginInvoke(new SetConnectionStatusDelegate(SetConnectionStatusEnviroment), new object[] { true });
                    this.BeginInvoke((MethodInvoker)delegate
                        {
                            lblStatus.Text = "Reconnected at " + DateTime.Now.ToString(PublicVar._clientTimeZone + "hh:mm:ss.fff tt");
                        });
                    break;
                }
                PublicVar.oLoggerWorker.Print(string.Format("QuickReconnect> Attemp {0} Connection error: {1}", attemp, sError));
                // "Already connected" is treated as success, and a warning sound plays along with
                // the status text.
                if (Operators.CompareString(sError, "The client is already connected.", false) == 0)
                {
                    base.BeginInvoke(new SetConnectionStatusDelegate(SetConnectionStatusEnviroment), new object[] { true });
                    this.BeginInvoke((MethodInvoker)delegate
                        {
                            SoundPlayer snd = new SoundPlayer
                            {
                                Stream = Resources.warn
                            };
                            snd.Play();
                            lblStatus.Text = "Connected at " + DateTime.Now.ToString(PublicVar._clientTimeZone + "hh:mm:ss.fff tt");
                        });
                    break;
                }
                // Any other error ends the retries at once. It is logged but shows no message box.
                if (sError.Contains("Shutting down gracefully") == false)
                {
                    break;
                }
                Thread.Sleep(300);
                attemp++;
            } while (attemp <= 5);
            this.BeginInvoke((MethodInvoker)delegate
                {
                    btConnect.Enabled = true;
                });
        }

        /// <summary>
        /// The button text doubles as the connection state: "Connect" means disconnected.
        /// Connecting retries on the UI thread for up to six attempts. Refresh paints the status
        /// text before the blocking Connect calls begin.
        /// </summary>
        private void btConnect_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(btConnect.Text, "Connect", false) == 0)
            {
                lblStatus.Text = "Trying connect To Server...";
                Refresh();
                string sError = string.Empty;
                btConnect.Enabled = false;
                int attemp = 0;
                do
                {
                    PublicVar.oLoggerWorker.Print(string.Format("btConnect_Click> New Attemp {0}", attemp));
                    if (client.Connect(PublicVar._serverIP, Convert.ToUInt16(PublicVar._serverPort), PublicVar.GetHid(PublicVar._machineID, PublicVar._machinePass, PublicVar._clientVer), ref sError) == false)
                    {
                        PublicVar.oLoggerWorker.Print(string.Format("btConnect_Click> Attemp {0} Connect error: {1}", attemp, sError));
                        // The same "already connected" text that QuickReconnect checks is treated
                        // as a successful connect here.
                        if (Operators.CompareString(sError, "The client is already connected.", false) == 0)
                        {
                            SetConnectionStatusEnviroment(true);
                            lblStatus.Text = "Connected";
                            break;
                        }
                        // Each failed attempt first puts the form into the disconnected state,
                        // then acts on the error text.
                        SetConnectionStatusEnviroment(false);
                        if (!string.IsNullOrWhiteSpace(sError))
                        {
                            // For bad credentials, a name conflict or an unreachable server, the
                            // loop stops when GetConnectionData returns false and otherwise makes
                            // another attempt.
                            if (sError.Contains("Incorrect User Name/Password: ") == true)
                            {
                                MetroMessageBox.Show(this, "\r\n" + sError, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                if (!GetConnectionData()) { break; }
                            }
                            else if (sError.Contains("Server Busy") == true)
                            {
                                // Server busy, an outdated client and exceeded minimum balance all
                                // end the loop after SaveConnData. An outdated client also starts
                                // the update check.
                                MetroMessageBox.Show(this, "\r\n" + sError, "Connection refused", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                SaveConnData();
                                break;
                            }
                            else if (sError.Contains("User is already connected: ") == true)
                            {
                                MetroMessageBox.Show(this, "User's name conflict", "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (!GetConnectionData()) { break; }
                            }
                            else if (sError.Contains("You are using an outdated version of the client") == true)
                            {
                                MetroMessageBox.Show(this, "\r\n" + "You are using an outdated version of the client", "Connection refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                BackgroundCheckUpdate();
                                SaveConnData();
                                break;
                            }
                            else if (sError.Contains("Minimum balance exceeded: ") == true)
                            {
                                MetroMessageBox.Show(this, "\r\n" + sError, "Connection refused", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                SaveConnData();
                                break;
                            }
                            else if (sError.Contains("Shutting down gracefully") == true)
                            {
                                // A server that is shutting down gets a 300 ms pause and a silent
                                // retry.
                                Thread.Sleep(300);
                                PublicVar.oLoggerWorker.Print(string.Format("Shutting down gracefully - Continue For [attemp {0}]. isClientRunning {1}", attemp, client.isClientRunning()));
                            }
                            else
                            {
                                // Format argument {2} is a line break, so the server and port
                                // appear on their own line.
                                string sAux = string.Format("{2}Could not connect to {0}:{1}.{2}Please check IP address or port number.", PublicVar._serverIP, PublicVar._serverPort, "\r\n");
                                MetroMessageBox.Show(this, "\r\n" + sAux, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (!GetConnectionData()) { break; }
                            }
                        }
                    }
                    else
                    {
                        PublicVar.oLoggerWorker.Print(string.Format("btConnect_Click> Attemp {0} Connected", attemp));
                        SetConnectionStatusEnviroment(true);
                        lblStatus.Text = "Connected";
                        break;
                    }
                    // An empty error text falls through every branch and is retried silently until
                    // attempt 5, the sixth try.
                    attemp++;
                } while (attemp <= 5);
                btConnect.Enabled = true;
                // The text is "Disconnect" only if SetConnectionStatusEnviroment(true) ran, so
                // connection data is saved only after a successful connect.
                if (Operators.CompareString(btConnect.Text, "Disconnect", false) == 0) { SaveConnData(); }
            }
            else
            {
                PublicVar.oLoggerWorker.Print("btConnect_Click> Disconnected by User");
                // Setting this before SetConnectionStatusEnviroment(false) runs makes its
                // auto-reconnect test see a user-requested disconnect.
                bDisabledByMe = true;
                client.Close(false);
                SetConnectionStatusEnviroment(false);
            }
        }

        #endregion

        #region cntrlOrder
        private void tbSymbol_TextChanged(object sender, EventArgs e)
        {
            EnableSendOrderKeys();
        }

        private void cboSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            object orderPriceType = cboPriceType.SelectedValue;
            // Changing side changes which quote, Bid or Ask, prefills the price, so LIMIT, STOP
            // and the stop-limit types' limit price are refilled here.
            if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.LIMIT, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
            {
                SetPriceTextBox();
            }
            EnableSendOrderKeys();
        }

        /// <summary>
        /// Market types (MARKET, MARKET_OPG and MARKET_CLO) and an empty selection disable the
        /// price box and zero it. MARKET_CLO and LIMIT_OPG also select the NYSE exchange. The limit
        /// types prefill the price from the quote row, and only the stop-limit types show the
        /// second limit box. Any other price type leaves the price controls as they are.
        /// </summary>
        private void cboPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            object orderPriceType = cboPriceType.SelectedValue;
            if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.MARKET, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.MARKET_OPG, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, null, false)))
            {
                nud_Price.Enabled = false;
                LimitPrice4StopLimitVisible(false);
                nud_Price.Value = SetNudPriceControl(0);
            }
            else if (Operators.ConditionalCompareObjectEqual(orderPriceType, enmOrderPriceTypes.MARKET_CLO, false))
            {
                nud_Price.Enabled = false;
                LimitPrice4StopLimitVisible(false);
                nud_Price.Value = SetNudPriceControl(0);
                cboExchange.SelectedItem = "NYSE";
            }
            else if (Operators.ConditionalCompareObjectEqual(orderPriceType, enmOrderPriceTypes.LIMIT_OPG, false))
            {
                nud_Price.Enabled = true;
                LimitPrice4StopLimitVisible(false);
                SetPriceTextBox();
                cboExchange.SelectedItem = "NYSE";
            }
            else if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.LIMIT, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP, false)))
            {
                nud_Price.Enabled = true;
                LimitPrice4StopLimitVisible(false);
                SetPriceTextBox();
            }
            else if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
            {
                nud_Price.Enabled = true;
                LimitPrice4StopLimitVisible(true);
                SetPriceTextBox();
            }
            EnableSendOrderKeys();
        }

        /// <summary>
        /// Only acts when visibility actually changes, and moves the exchange box to make room.
        /// Shown puts it at x 321 with width 85; hidden puts it at x 253 with width 153. Both end
        /// at the same right edge, 406.
        /// </summary>
        private void LimitPrice4StopLimitVisible(bool bVisible)
        {
            if (bVisible == true)
            {
                if (nud_LimitPrice4StopLimit.Visible == false)
                {
                    nud_LimitPrice4StopLimit.Visible = true;
                    lblStopLimit.Visible = true;
                    cboExchange.Location = new Point(321, cboExchange.Location.Y);
                    cboExchange.Width = 85;
                }
            }
            else if (nud_LimitPrice4StopLimit.Visible == true)
            {
                nud_LimitPrice4StopLimit.Visible = false;
                lblStopLimit.Visible = false;
                cboExchange.Location = new Point(253, cboExchange.Location.Y);
                cboExchange.Width = 153;
            }
        }

        /// <summary>
        /// Does nothing if the trimmed, reformatted symbol has no quote row in dicQuotesRows. LIMIT
        /// uses Ask for side B and Bid for S or T. STOP and LIMIT_OPG use Last. The stop-limit
        /// types take the stop from Last and the limit from Ask or Bid by side. For example, with
        /// Bid 9.98, Ask 10.02 and Last 10.00, a buy stop-limit gets stop 10.00 and limit 10.02.
        /// </summary>
        private void SetPriceTextBox()
        {
            string symbolKey = Sti2IqFeedTikerFormat(tbSymbol.Text.Trim());
            DataRow quoteRow;
            if (!string.IsNullOrEmpty(symbolKey) && dicQuotesRows.TryGetValue(symbolKey, out quoteRow) && quoteRow != null)
            {
                object orderPriceType = cboPriceType.SelectedValue;

                if (Operators.ConditionalCompareObjectEqual(orderPriceType, enmOrderPriceTypes.LIMIT, false))
                {
                    if (Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "B", false))
                    {
                        nud_Price.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Ask"]));
                    }
                    else if (Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "S", false) || Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "T", false))
                    {
                        nud_Price.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Bid"]));
                    }
                }
                else if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.LIMIT_OPG, false)))
                {
                    nud_Price.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Last"]));
                }
                else if (Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT, false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(orderPriceType, enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                {
                    nud_Price.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Last"]));
                    if (Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "B", false))
                    {
                        nud_LimitPrice4StopLimit.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Ask"]));
                    }
                    else if (Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "S", false) || Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "T", false))
                    {
                        nud_LimitPrice4StopLimit.Value = SetNudPriceControl(Conversions.ToDecimal(quoteRow["Bid"]));
                    }
                    else
                    {
                        // For a side other than B, S or T, the limit price copies the stop price
                        // just set.
                        nud_LimitPrice4StopLimit.Value = nud_Price.Value;
                    }
                }
            }
        }

        #endregion
    }

}
