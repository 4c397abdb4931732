/*
 * Order-ticket and settings-menu logic for the main trading form. The Has* methods check the
 * form's controls, or a selected quote row, and return the order fields through ref strings. They
 * give false on the first field that is missing or zero, and each of them first requires a running
 * client. EnableSendOrderKeys uses these checks to enable and label the order buttons, and
 * btReplaceOrder_Click sends a replace message for the selected order. The settings combo sends
 * the chosen entry to a modal dialog; those helpers lower TopMost while the dialog is open so it
 * can appear above this form, and most of them put the old value back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static PublicClassLibrary.GeneralClasses;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Keys = System.Windows.Forms.Keys;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    public partial class frmClient : MetroForm
    {
        private void btReplaceOrder_Click(object sender, EventArgs e)
        {
            // replace order
            var dgv = dgvOrders;
            // SelectedRows[0] requires a selected order row, and Rows.Find looks the order up by
            // dtOrders' primary key using the grid's _ClOrderId cell.
            DataRow drOrder = dtOrders.Rows.Find(dgv.SelectedRows[0].Cells["_ClOrderId"].Value);

            if (drOrder != null)
            {

                // HasData4Replace returns a pair: Key says whether the replace can go ahead, and
                // Value holds the message shown when it cannot.
                var okData = HasData4Replace(drOrder);
                if (okData.Key)
                {
                    var lmtPrice2 = string.Empty;
                    // The VB object comparison lets the boxed PriceType column value match the
                    // enum member by its numeric value.
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(drOrder["PriceType"], enmOrderPriceTypes.STOP_LIMIT, false)) || (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(drOrder["PriceType"], enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                    {
                        // Only stop-limit types carry a second limit price; any other type sends
                        // an empty fourth field, for example "…, 10.5, 100, " for a plain limit
                        // order.
                        lmtPrice2 = Convert.ToString(nudLmtPrice2Replace.Value, mTimeAndSalePublic.cultEn);
                    }


                    // Field order is client order id, price, quantity, second limit price;
                    // CreateOrderMessage joins them with tabs, as ParseReplaceMsg reads them.
                    var aSend = new[] { Conversions.ToString(drOrder["_ClOrderId"]), Convert.ToString(nudPriceReplace.Value, mTimeAndSalePublic.cultEn), nudQtyReplace.Value.ToString(), lmtPrice2 };
                    var strSend = CreateOrderMessage(aSend);
                    var strLog = string.Format("btReplaceOrder_Click: sending ReplaceOrder for Symbol {0} ", drOrder["Symbol"]) + string.Format("NewPrice ${0} NewQty {1} ", aSend[1], aSend[2]) + string.Format("NewLmtPrice2 ${0} ClOrdId {1}", aSend[3], aSend[0]);
                    PublicVar.oLoggerWorker.Print(strLog);
                    var errDesc = string.Empty;
                    var Send2Rt = client.SendText(strSend, (byte)Id_Channel.ReplaceOrder, ref errDesc);
                    if (!Send2Rt)
                    {
                        PublicVar.oLoggerWorker.Print("btReplaceOrder_Click.SendText: " + errDesc);
                        MetroFramework.MetroMessageBox.Show(this, errDesc, "ReplaceOrder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FocusMe();
                    }
                    // The selection is cleared whether or not the send succeeded.
                    dgvOrders.ClearSelection();
                }
                else
                {
                    MetroFramework.MetroMessageBox.Show(this, okData.Value, "ReplaceOrder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FocusMe();
                }
            }
            else
                lblStatus.Text = string.Format("ClOrderId {0} not found", dgv.SelectedRows[0].Cells["_ClOrderId"].Value);
            dgv = null;
        }

        /// <summary>
        /// Checks whether a hot-key order can be placed and, for limit actions, works out its
        /// price. Symbol always comes from tbSymbol, and the quantity comes from nud_Quantity only
        /// when the caller passed an empty string. The limit price is the quote's bid or ask plus
        /// parameter cents, written back through dstrLmtPrice.
        /// </summary>
        private bool HasHotKeysOrderData(ref string Symbol, ref string nstrQuantity, string Exchange, ClsDataTableHelper.eActHK action, [Optional, DefaultParameterValue("NA")]ref string dstrLmtPrice, int parameter = 0)
        {
            // Can be: "Symbol","Exchange" and for action Buy ,Sell with Qantity and for Buy/Sell Lmt by Ask, Bid plus cents
            string dicActionStr = $"HasHotKeysOrderData: Action {action} ";

            if (!client.isClientRunning())
            {
                PublicVar.oLoggerWorker.Print(dicActionStr + "Client is not running");
                return false;
            }

            Symbol = tbSymbol.Text.Trim();
            if (string.IsNullOrEmpty(Symbol))
            {
                PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol is empty");
                return false;
            }

            // A quantity given by the caller takes precedence over the form; the text must parse
            // as a non-zero integer.
            if (nstrQuantity.Length == 0) nstrQuantity = nud_Quantity.Value.ToString();
            int shares = 0;
            if ((!int.TryParse(nstrQuantity, out shares)) || (shares == 0))
            {
                PublicVar.oLoggerWorker.Print(dicActionStr + "Quantity is empty or zero");
                return false;
            }

            if (string.IsNullOrEmpty(Exchange))
            {
                PublicVar.oLoggerWorker.Print(dicActionStr + "Exchange is empty");
                return false;
            }

            switch (action)
            {
                // Market actions need no price, so passing the common checks is enough.
                case  ClsDataTableHelper.eActHK.Go_Buy_Mkt:
                case ClsDataTableHelper.eActHK.Go_Sell_Mkt:
                case ClsDataTableHelper.eActHK.Go_Buy_Mkt_QTY:
                case ClsDataTableHelper.eActHK.Go_Sell_Mkt_QTY:
                case ClsDataTableHelper.eActHK.Go_Short_Mkt_QTY:
                case ClsDataTableHelper.eActHK.Go_Short_Mkt:
                    {
                        return true;
                    }
                case ClsDataTableHelper.eActHK.Go_Buy_Lmt_Bid_plus_CENTS:
                case ClsDataTableHelper.eActHK.Go_Buy_Lmt_Ask_plus_CENTS:
                    {
                        // dicQuotesRows holds quote rows for subscribed symbols, keyed by the
                        // symbol after Sti2IqFeedTikerFormat; a missing key means no subscription,
                        // and a null row means no quote has arrived yet.
                        if (dicQuotesRows.TryGetValue(Sti2IqFeedTikerFormat(Symbol), out var drQuote))
                        {
                            if (drQuote != null)
                            {
                                // parameter is in cents: 5 gives 0.05, so a bid of 10.20 becomes a
                                // limit of 10.25, and -3 with an ask of 10.30 gives 10.27.
                                var lmtPrice = new decimal(parameter / 100.0);
                                // The Bid variant takes the bid and the Ask variant the ask, and
                                // both add the cents offset.
                                dstrLmtPrice = action == ClsDataTableHelper.eActHK.Go_Buy_Lmt_Ask_plus_CENTS ? Convert.ToString(Operators.AddObject(drQuote["Ask"], lmtPrice), mTimeAndSalePublic.cultEn) : Convert.ToString(Operators.AddObject(drQuote["Bid"], lmtPrice), mTimeAndSalePublic.cultEn);
                                return true;
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " was subscribed but hasn't quotes. Can't get Price");
                                return false;
                            }
                        }
                        else
                        {
                            PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " are not subscribed. Can't get Price");
                            return false;
                        }
                    }
                case ClsDataTableHelper.eActHK.Go_Sell_Lmt_Bid_plus_CENTS:
                case ClsDataTableHelper.eActHK.Go_Sell_Lmt_Ask_plus_CENTS:
                    {
                        if (dicQuotesRows.TryGetValue(Sti2IqFeedTikerFormat(Symbol), out var drQuote))
                        {
                            if (drQuote != null)
                            {
                                var lmtPrice = new decimal(parameter / 100.0);
                                // Same price rule as the buy case: the Ask variant takes the ask,
                                // the Bid variant the bid.
                                dstrLmtPrice = action == ClsDataTableHelper.eActHK.Go_Sell_Lmt_Ask_plus_CENTS ? Convert.ToString(Operators.AddObject(drQuote["Ask"], lmtPrice), mTimeAndSalePublic.cultEn) : Convert.ToString(Operators.AddObject(drQuote["Bid"], lmtPrice), mTimeAndSalePublic.cultEn);
                                return true;
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " was subscribed but hasn't quotes. Can't get Price");
                                return false;
                            }
                        }
                        else
                        {
                            PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " are not subscribed. Can't get Price");
                            return false;
                        }
                    }
                // Short-sale limit actions derive their price exactly as the buy and sell cases
                // do.
                case ClsDataTableHelper.eActHK.Go_Short_Lmt_Bid_plus_CENTS:
                case ClsDataTableHelper.eActHK.Go_Short_Lmt_Ask_plus_CENTS:
                    {
                        if (dicQuotesRows.TryGetValue(Sti2IqFeedTikerFormat(Symbol), out var drQuote))
                        {
                            if (drQuote != null)
                            {
                                var lmtPrice = new decimal(parameter / 100.0);
                                dstrLmtPrice = action == ClsDataTableHelper.eActHK.Go_Short_Lmt_Ask_plus_CENTS ? Convert.ToString(Operators.AddObject(drQuote["Ask"], lmtPrice), mTimeAndSalePublic.cultEn) : Convert.ToString(Operators.AddObject(drQuote["Bid"], lmtPrice), mTimeAndSalePublic.cultEn);
                                return true;
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " was subscribed but hasn't quotes. Can't get Price");
                                return false;
                            }
                        }
                        else
                        {
                            PublicVar.oLoggerWorker.Print(dicActionStr + "Symbol " + Symbol + " are not subscribed. Can't get Price");
                            return false;
                        }
                    }
                // Any other action passes only while dstrLmtPrice still holds its "NA" default; a
                // caller that supplied a price for an unlisted action is refused.
                default:
                    {
                        // Check action on which there wase called Hotkey('NA' incuded)
                        if (!(Operators.CompareString(dstrLmtPrice, "NA", false) == 0))
                        {
                            PublicVar.oLoggerWorker.Print(dicActionStr + "not defined, but dstrLmtPrice is given");
                            return false;
                        }
                        else
                            return true;
                    }
            }
        }

        /// <summary>
        /// Validates the fields a market order needs: a running client, a symbol, a chosen exchange
        /// and a non-zero integer quantity. It writes Symbol, Exchange and the quantity back; side
        /// and price are not checked.
        /// </summary>
        private bool HasMKTOrderData([Optional, DefaultParameterValue("")]ref string Symbol, [Optional, DefaultParameterValue("")]ref string Exchange, [Optional, DefaultParameterValue("")]ref string nstrQuantity)
        {
            // Chech HotKey MKT Order

            if (!client.isClientRunning())
                return false;

            Symbol = tbSymbol.Text.Trim();
            if (string.IsNullOrEmpty(Symbol))
            {
                return false;
            }
            if (cboExchange.SelectedIndex == -1)
                return false;
            Exchange = cboExchange.Text;
            nstrQuantity = nud_Quantity.Value.ToString();


            int shares = 0;
            if ((!int.TryParse(nstrQuantity, out shares)) || (shares == 0))
                return false;

            return true;
        }

        /// <summary>
        /// Validates the full order ticket and returns each field as text. Side is required only
        /// when PublicVar.bImbaLevel is false; otherwise it is left as passed. nstrOrderType is the
        /// numeric value of the selected price type, for example "5" for LIMIT.
        /// </summary>
        private bool HasOrderData([Optional, DefaultParameterValue("")]ref string Symbol, [Optional, DefaultParameterValue("")]ref string Side, [Optional, DefaultParameterValue("")]ref string Exchange, [Optional, DefaultParameterValue("")]ref string nstrQuantity, [Optional, DefaultParameterValue("")]ref string nstrOrderType, [Optional, DefaultParameterValue("")]ref string dstrPrice, [Optional, DefaultParameterValue("")]ref string dstrLmtPrice2)
        {
            if (!client.isClientRunning())
                return false;

            Symbol = tbSymbol.Text.Trim();
            if (string.IsNullOrEmpty(Symbol))
            {
                return false;
            }
            if (cboExchange.SelectedIndex == -1)
                return false;
            Exchange = cboExchange.Text;

            if (!PublicVar.bImbaLevel)
            {
                if (cboSide.SelectedIndex == -1) return false;
                Side = Conversions.ToString(cboSide.SelectedValue);
            }

            if (cboPriceType.SelectedIndex == -1)
                return false;
            else
                nstrOrderType = Convert.ToInt32(cboPriceType.SelectedValue).ToString();
            // A disabled price box means the chosen type takes no price, so the price checks are
            // skipped entirely.
            if (nud_Price.Enabled)
            {
                dstrPrice = Convert.ToString(nud_Price.Value, mTimeAndSalePublic.cultEn);
                // The formatted price is parsed back with txtEnCult2double, and a zero price
                // rejects the order.
                if (new decimal(PublicVar.txtEnCult2double(dstrPrice)) == 0.0M)
                    return false;
                if ((Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(cboPriceType.SelectedValue, enmOrderPriceTypes.STOP_LIMIT, false)) || (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(cboPriceType.SelectedValue, enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                {
                    // A stop-limit order also needs the second limit box to be visible and
                    // non-zero; a hidden box makes the ticket invalid.
                    if (nud_LimitPrice4StopLimit.Visible)
                    {
                        dstrLmtPrice2 = Convert.ToString(nud_LimitPrice4StopLimit.Value, mTimeAndSalePublic.cultEn);
                        if (new decimal(PublicVar.txtEnCult2double(dstrLmtPrice2)) == 0)
                            return false;
                    }
                    else return false;

                }
            }

            // Quantity
            nstrQuantity = nud_Quantity.Value.ToString();

            int shares = 0;
            if ((!int.TryParse(nstrQuantity, out shares)) || (shares == 0))
                return false;

            return true;
        }

        /// <summary>
        /// Builds a limit order from the selected row of the quotes grid: Side "B" takes the row's
        /// Ask and "S" takes its Bid, and any other side is refused.
        /// </summary>
        private bool HasBidAskOrderData(string Side, ref string Symbol, ref string Exchange, ref string nstrQuantity, ref string nstrOrderType, ref string dstrLmtPrice)
        {
            if (!client.isClientRunning())
                return false;

            if (dgvQuotes.SelectedRows.Count == 0) return false;
            // The grid row's DataBoundItem is read late-bound through its Row property to get the
            // underlying DataRow.
            var RowQuote = (DataRow)NewLateBinding.LateGet(dgvQuotes.SelectedRows[0].DataBoundItem, null, "Row", new object[] { }, null, null, null);

            Symbol = Conversions.ToString(RowQuote["Sym"]);
            if (string.IsNullOrEmpty(Symbol))
            {
                return false;
            }
            if (cboExchange.SelectedIndex == -1)
                return false;
            Exchange = cboExchange.Text;

            if (Operators.CompareString(Side, "B", false) == 0)
                dstrLmtPrice = Convert.ToString(RowQuote["Ask"], mTimeAndSalePublic.cultEn);
            else if ((Operators.CompareString(Side, "S", false) == 0))
                dstrLmtPrice = Convert.ToString(RowQuote["Bid"], mTimeAndSalePublic.cultEn);
            else return false;

            // A zero ask or bid, for example before any quote has filled it, makes the order
            // invalid.
            if (new decimal(PublicVar.txtEnCult2double(dstrLmtPrice)) == 0.0M)
                return false;

            // Quantity
            nstrQuantity = nud_Quantity.Value.ToString();

            int shares = 0;
            if ((!int.TryParse(nstrQuantity, out shares)) || (shares == 0))
                return false;

            // The order type is fixed at 5, which is LIMIT in enmOrderPriceTypes.
            nstrOrderType = Convert.ToString((int)enmOrderPriceTypes.LIMIT);

            return true;
        }

        /// <summary>
        /// Colours the send button from its state: the "ORDER" caption, set by EnableSendOrderKeys
        /// when the ticket is invalid, keeps it grey, and otherwise side B, S or T picks blue,
        /// orange-red or orchid. Any other side is grey.
        /// </summary>
        private void ColorSendOrderButton()
        {
            if (Operators.CompareString(btSendOrder.Text, "ORDER", false) == 0 )
            {
                btSendOrder.BackColor = System.Drawing.Color.LightGray;
                return;
            }
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "B", false))
            {
                btSendOrder.BackColor = System.Drawing.Color.SteelBlue;
                return;
            }
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "S", false))
            {
                btSendOrder.BackColor = System.Drawing.Color.OrangeRed;
                return;
            }
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "T", false))
            {
                btSendOrder.BackColor = System.Drawing.Color.DarkOrchid;
                return;
            }
            btSendOrder.BackColor = System.Drawing.Color.LightGray;
            return;
        }

        /// <summary>
        /// Re-evaluates the ticket: a valid ticket enables btSendOrder and captions it with the
        /// side text, which ColorSendOrderButton then reads. The market buttons follow the
        /// separate, looser HasMKTOrderData check.
        /// </summary>
        private void EnableSendOrderKeys()
        {
            string Symbol = "", Side = "", Exchange = "", Quantity = "",Type="", dstrPrice = "", dstrPrice2 = "";

            if (HasOrderData(ref Symbol, ref Side ,ref Exchange, ref Quantity,ref Type,ref dstrPrice,ref dstrPrice2))
            {
                btSendOrder.Enabled = true;
                btSendOrder.Text = cboSide.Text;
            }
            else
            {
                btSendOrder.Enabled = false;
                btSendOrder.Text = "ORDER";
            }


            ColorSendOrderButton();

           
            Symbol = Exchange = Quantity = "";
            if (HasMKTOrderData(ref Symbol,ref Exchange,ref Quantity))
            {
                btBuyMKT.Enabled = true;
                btSellMKT.Enabled = true;
                return;
            }
            btBuyMKT.Enabled = false;
            btSellMKT.Enabled = false;
            return;

        }

        /// <summary>
        /// Display only: underscores in entry names show as spaces, so "Risk_manager" reads "Risk
        /// manager", while the bound value stays unchanged.
        /// </summary>
        private void cboSettings_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = (e.Value.ToString().Replace('_', ' '));
        }

        /// <summary>
        /// While the list is open, the row with id 0 is filtered out, and the index is cleared so
        /// that no entry starts highlighted.
        /// </summary>
        private void cboSettings_DropDown(object sender, EventArgs e)
        {
            ((DataTable)cboSettings.DataSource).DefaultView.RowFilter = "id <> 0";
            cboSettings.SelectedIndex = -1;
        }

        private void cboSettings_DropDownClosed(object sender, EventArgs e)
        {
            ((DataTable)cboSettings.DataSource).DefaultView.RowFilter = "";
            // Back to the caption row: Mono would open the next list scrolled to the entry picked,
            // out of reach of the first entries once DropDown shortens it.
            cboSettings.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the action for the entry the user picked, comparing SelectedValue with the
        /// eDtSettingsmnuRows members; an unmatched entry shows an "Under construction" message.
        /// Focus then moves to the positions grid.
        /// </summary>
        private void cboSettings_SelectionChangeCommitted(object sender, EventArgs e)
        {

            var cbo = (ComboBox)sender;
            if (cbo.SelectedValue != null)
            {
                var selected = cbo.SelectedValue;
                if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Position_columns, false))
                {
                    SetViewPosColumns();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Hot_keys, false))
                {
                    SetHotKeys();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Basket, false))
                {
                    GoBasket();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Default, false))
                {
                    DefaultSettings();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Risk_manager, false))
                {
                    RiskManager();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Balance, false))
                {
                    ShowBalance();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Net_PnL_on_Date, false))
                {
                    ShowPnLOnDate();
                }
                else if (Operators.ConditionalCompareObjectEqual(selected, ClsDataTableHelper.eDtSettingsmnuRows.Locater, false))
                {
                    ShowLocater();
                }
                else
                {
                    MetroFramework.MetroMessageBox.Show(this, "Under construction", 150);
                }
            }
            cbo = null;
            dgvPositions.Focus();
        }

        private void SetViewPosColumns()
        {
            var oldTopMost = TopMost;
            TopMost = false;

            // The dialog receives dicDtPosSettings by ref along with the current total-PnL flag,
            // and it opens offset slightly from this form's corner.
            var frm = new frmSetPosColumn(ref dicDtPosSettings) { ShowTtlPnL = _bShowTtlPnL, Location = new System.Drawing.Point(Location.X + 8, Location.Y + 25) };

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Save data
                foreach (DataGridViewColumn col in dgvPositions.Columns)
                {
                    // Headers beginning with "_" are always hidden; every other header must exist
                    // as a key in dicDtPosSettings, or the lookup throws. An empty header would
                    // make First() throw.
                    if (col.HeaderText.First() == '_')  // first char is "_" then columns are hidden
                    {
                        col.Visible = false;
                    }
                    else
                        col.Visible = dicDtPosSettings[col.HeaderText];
                }
                object objPosSettings = dicDtPosSettings;
                // The settings are saved to PublicVar.ffnSettings through the mutex-guarded Base64
                // writer; the cast back gives the same dictionary, because the save does not
                // replace it.
                SaveDictionary2BinaryFile(PublicVar.ffnSettings, ref objPosSettings);
                dicDtPosSettings = (Dictionary<string, bool>)objPosSettings;

                _bShowTtlPnL = frm.ShowTtlPnL;
            }
            frm.Dispose();
            frm = null;
            TopMost = oldTopMost;
        }

        private void SetHotKeys()
        {
            var oldTopMost = TopMost;
            TopMost = false;

            // Both hot-key flags are cleared before the dialog opens, and this method does not set
            // them back itself.
            EnableTradeHotKeys = false;
            EnableNumPadQtyHotKeys = false;

            // cboExchange
            var exchngs = cboExchange.Items.Cast<object>().Select(s => s.ToString()).ToArray().Select(s => s.Split(new[] { " - " }, StringSplitOptions.RemoveEmptyEntries)[0]).ToArray();

            var frm = new frmHotKeys(ref dtHotKeysGen, ref dtHotKeysDyn, ref exchngs);
            { frm.Location = new System.Drawing.Point(Location.X + 8, Location.Y + 25); };

            var cboDyn = frm.cboDynamicAction;
            { var withBlock = cboDyn; withBlock.DataSource = new BindingSource(PublicVar.dicDynamicCboSrc, null); withBlock.DisplayMember = "Key"; withBlock.ValueMember = "Value"; };

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysGen, PublicVar.ffnHotKeysGen);
                ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysDyn, PublicVar.ffnHotKeysDyn);
            }
            frm.Dispose();

            // This runs on Cancel as well, so hot keys are always rebuilt from the current tables.
            Load_DtHotKeys();  // hot keys reassing

            TopMost = oldTopMost;
        }

        private void chkRiskManager_CheckedChanged(object sender, EventArgs e)
        {
            EnableRiskManager = chkRiskManager.Checked;
        }

        private void RiskManager()
        {
            var oldTopMost = TopMost;
            TopMost = false;

            // Unchecking the box, through chkRiskManager_CheckedChanged, turns risk checks off
            // while the rules are edited; they are re-enabled only after Load_DtRisk has reloaded
            // the saved rules.
            var bUsrRiskmgr = EnableRiskManager;
            chkRiskManager.Checked = false;

            var frm = new frmRisk(ref dtRisk) { Location = new System.Drawing.Point(Location.X + 8, Location.Y + 25) };

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                ClsDataTableHelper.XmlFileSaveDataTable(ref dtRisk, PublicVar.ffnRisk);
            }

            frm.Dispose();

            Load_DtRisk();
            chkRiskManager.Checked = bUsrRiskmgr;

            TopMost = oldTopMost;
        }

        private void ShowBalance()
        {

            var oldTopMost = TopMost;
            TopMost = false;

            var frmBalance = new frmBalance() { Location = new System.Drawing.Point(Location.X + 8, Location.Y + 25) };

            frmBalance.lblUser.Text = (PublicVar._machineID);
            // The format shows two decimals for positive values, negative values in parentheses
            // and zero as "0": -12.5 prints "(12.50)".
            frmBalance.lblPrevBalance.Text = Math.Round(PublicVar._balanceNet, 2).ToString("0.00;(0.00);0");
            frmBalance.lblPrevBalance.ForeColor = GetForeColor(Convert.ToDouble(PublicVar._balanceNet));
            frmBalance.lblMaxOrdShrs.Text = Conversions.ToString(PublicVar.UsrRestrict.MaxOrdShares);
            frmBalance.lblMaxPosShrs.Text = Conversions.ToString(PublicVar.UsrRestrict.MaxPosShares);
            frmBalance.lblMaxAccShrs.Text = Conversions.ToString(PublicVar.UsrRestrict.MaxAccShares);
            frmBalance.lblMaxLoss.Text = Conversions.ToString(PublicVar.UsrRestrict.MaxLoss);
            frmBalance.lblMaxLoss.ForeColor = GetForeColor(PublicVar.UsrRestrict.MaxLoss);
            frmBalance.lblMaxLossAction.Text = string.Format("{0}", (PublicVar.UsrRestrict.MaxLossAction.Length == 0 ? "NA" : PublicVar.UsrRestrict.MaxLossAction));
            // For long users the base is gLongDepoLeverage, and for others it is the previous net
            // balance; both add the current net PnL, so 1000 with -50 gives 950.
            var newBalance =  PublicVar.gbLongUser ? PublicVar.gLongDepoLeverage + PublicVar._currentNetPl : PublicVar._balanceNet + PublicVar._currentNetPl;
            frmBalance.lblCurrentBalance.Text = Math.Round(newBalance, 2).ToString("0.00;(0.00);0");
            frmBalance.lblCurrentBalance.ForeColor = GetForeColor(Convert.ToDouble(newBalance));

            // Long users do not see the previous balance or the buying-power rows.
            frmBalance.lblPrevBalance.Visible = !PublicVar.gbLongUser;
            frmBalance.MetroLabel2.Visible = !PublicVar.gbLongUser;
            frmBalance.lblBuyPowerMax.Visible = !PublicVar.gbLongUser;
            frmBalance.MetroLabel4.Visible = !PublicVar.gbLongUser;
            frmBalance.lblBuyPowerBalance.Visible = !PublicVar.gbLongUser;
            frmBalance.MetroLabel6.Visible = !PublicVar.gbLongUser;

            frmBalance.lblBuyPowerMax.Text = PublicVar.UsrRestrict.MaxBuyPowerByTime() == 0 ? "Not set" : Conversions.ToString(PublicVar.UsrRestrict.MaxBuyPowerByTime());
            // With no time-based maximum set, the current buying power is shown; otherwise the
            // remainder is shown, so 50000 minus 12000 used gives 38000.
            frmBalance.lblBuyPowerBalance.Text = Conversions.ToString(PublicVar.UsrRestrict.MaxBuyPowerByTime() == 0 ? PublicVar._currentBuyPower : PublicVar.UsrRestrict.MaxBuyPowerByTime() - PublicVar._currentBuyPower);
            
            frmBalance.ShowDialog();
            frmBalance.Dispose();

            TopMost = oldTopMost;
        }

        private void ShowPnLOnDate()
        {
            var oldTopMost = TopMost;
            TopMost = false;

            // The dialog is kept in PublicVar.frmNetPlOnDate while it is open and set back to null
            // once it is closed and disposed.
            PublicVar.frmNetPlOnDate = new frmNetPlOnDate() { Location = new System.Drawing.Point(Location.X + 8, Location.Y + 20) };
            PublicVar.frmNetPlOnDate.CientObj = client;
            // ConnectDataSource needs the window handle, which exists from Load on.
            PublicVar.frmNetPlOnDate.Load += (sender, e) => PublicVar.frmNetPlOnDate.ConnectDataSource();

            PublicVar.frmNetPlOnDate.ShowDialog();
            PublicVar.frmNetPlOnDate.Dispose();
            PublicVar.frmNetPlOnDate = null;

            TopMost = oldTopMost;
        }

        private void DefaultSettings()
        {
            var oldTopMost = TopMost;
            TopMost = false;

            var frmDefSettings = new frmDefaultSettings { Location = new System.Drawing.Point(Location.X + 8, Location.Y + 20) };

            if (frmDefSettings.ShowDialog(this) == DialogResult.OK)
            {
                // On OK, the value then held in PublicVar.defaultOrderQty is stored in the
                // registry under "DefaultOrderQty".
                SaveIntRegestryParametrRT( "DefaultOrderQty", PublicVar.defaultOrderQty);
            }

            frmDefSettings.Dispose();

            // TopMost ends false here, whatever value it had before the dialog.
            oldTopMost = false;
            TopMost = oldTopMost;
        }
        
        /// <summary>
        /// frmLocater is a single instance that is kept around: it is shown modeless with this form
        /// as owner when hidden, and otherwise restored from minimized and brought to the front.
        /// </summary>
        private void ShowLocater()
        {
            var LocateFrm = frmLocater;
            if (!LocateFrm.Visible)
                LocateFrm.Show(this);
            else
            {
                if (LocateFrm.WindowState == FormWindowState.Minimized)
                    LocateFrm.WindowState = FormWindowState.Normal;
                LocateFrm.Activate();
            }
            LocateFrm = null;
        }
    }
}
