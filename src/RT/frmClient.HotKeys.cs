/*
 * Handles keyboard shortcuts for the client order ticket and checks input for replacing an order.
 * The form's KeyDown handler routes each key to one of four paths: numeric-keypad quantity
 * presets, Left/Right price nudges, Enter to send, or configurable trade hotkeys looked up in
 * PublicVar.dicHotKeys. A trade hotkey either fills the ticket controls and moves focus to the
 * price box, or gathers order fields through HasHotKeysOrderData and sends them through SendOrder
 * behind the FreqOrderSending gate. Quote prices come from GetQuoteOfTiketAndSelectOnQtGrid, which
 * also highlights the quote row in dgvQuotes. HasData4Replace validates the replace fields against
 * a selected order row.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using PublicClassLibrary;
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;

namespace RT
{
    public partial class frmClient : MetroForm
    {
        #region "Trade HotKeys"

        /// <summary>
        /// The branches are checked in order, so keypad digits, arrows and Enter never reach the
        /// trade-hotkey lookup, even when a hotkey is mapped to them. A key that matches no branch,
        /// or an unmapped hotkey, is left unsuppressed and reaches the focused control as usual.
        /// </summary>
        private void frmClient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                // When keypad presets are disabled, the method returns without suppressing the
                // key, so the digit is typed into whatever control has focus.
                if (!EnableNumPadQtyHotKeys) return;

                int iLot2ByBuySell;
                iLot2ByBuySell = ((int)e.KeyCode - (int)Keys.NumPad0) * 100;
                // Maps the digit to a lot size of digit × 100. NumPad0 would give 0, so it is
                // mapped to 1000. For example, NumPad3 gives 3 × 100 = 300 and NumPad0 gives 1000.
                if (iLot2ByBuySell == 0)
                {
                    iLot2ByBuySell = 1000;
                }
                else
                {
                    iLot2ByBuySell = ((int)e.KeyCode - (int)Keys.NumPad0) * 100;
                }
                PublicVar.oLoggerWorker.Print(string.Format("frmClient_KeyDown: NumPadQtyHotKeys {0} pressed. Qty = {1}", Enum.GetName(typeof(Keys), e.KeyCode), iLot2ByBuySell));
                nud_Quantity.Value = iLot2ByBuySell;
                // Suppressing the key stops the digit from also being typed into the focused
                // control after the quantity has been set.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // Arrows nudge the price only while the price box has focus. In any other control
                // they keep their normal caret or selection behavior.
                if (!nud_Price.Focused) return;
                DataRow row = dtHotKeysGen.Rows[9];
                // The step size comes from column 5 of row 9 of the general hotkeys table, read as
                // cents. A stored 5 becomes 0.05, and a null value gives a step of 0, which leaves
                // the price unchanged.
                decimal cents = Conversions.ToDecimal(row.IsNull(5) ? 0 : Operators.MultiplyObject(row[5], 0.01));
                decimal price_val = nud_Price.Value + (e.KeyCode == Keys.Left ? Convert.ToDecimal(-1) : (Convert.ToDecimal(1))) * Convert.ToDecimal(cents);
                PublicVar.oLoggerWorker.Print(string.Format("frmClient_KeyDown: LeftRightArrowsCents {0} pressed. ", Enum.GetName(typeof(Keys), e.KeyCode)) +
                    string.Format("New price[{0}] = {1}+{2}", price_val, nud_Price.Value, cents));
                // Clamps at zero, so pressing Left on a price of 0.03 with a 0.05 step sets 0
                // rather than -0.02.
                nud_Price.Value = (price_val >= 0) ? price_val : 0;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                if (!EnableSendOrderByEnter) return;
                // Enter sends only while focus is on one of the order-entry controls, so Enter
                // pressed in other parts of the form keeps its normal meaning.
                if (!nud_Quantity.Focused && !nud_Price.Focused && !cboSide.Focused && !cboPriceType.Focused && !cboExchange.Focused && !btSendOrder.Focused && !chkHidden.Focused) return;
                if (btSendOrder.Enabled) btSendOrder.PerformClick();
                // The key is consumed even when the send button is disabled, so Enter in these
                // controls never falls through to other handling.
                e.SuppressKeyPress = true;
            }
            else if (string.Compare(btConnect.Text, @"Disconnect", false) == 0 && EnableTradeHotKeys) // if broker is connected
            {
                //collect KeyText
                string sKeyText;
                // Builds the lookup key in the same text form as the dictionary keys. A plain key
                // gives its name, such as "F5". A key with Shift held gives "Shift+F5".
                sKeyText = (e.Modifiers == 0 ? e.KeyCode.ToString() : string.Format("{0}+{1}", e.Modifiers.ToString(), e.KeyCode.ToString()));

                //select hotkey row
                DataRow rowHotKey;
                // Keys with no configured hotkey return here without being suppressed.
                if (!PublicVar.dicHotKeys.TryGetValue(sKeyText, out rowHotKey)) return;
                // For long-only users, any hotkey whose action text in column 0 contains "Short"
                // is ignored.
                if (PublicVar.gbLongUser && Conversions.ToString(rowHotKey[0]).Contains("Short")) return;

                //collect hotKey row data
                string sSymbol, sSide, sQuantity, sExchange, sOrderType, sPrice;
                bool bResult_HasData;
                string sMarketMaker;
                DataRow oRowHotKey = rowHotKey;
                sSymbol = string.Empty;
                sSide = string.Empty;
                sExchange = Conversions.ToString(oRowHotKey[2]);
                sQuantity = string.Empty;
                sOrderType = string.Empty;
                sPrice = string.Empty;
                bResult_HasData = false;
                sMarketMaker = string.Empty;
                // Column 5 holds the action's numeric argument, and a null value becomes 0.
                // Depending on the action, it is read as a cent offset, a share quantity, a
                // percentage or a money amount.
                int iParameter = Conversions.ToInteger(oRowHotKey.IsNull(5) ? 0 : oRowHotKey[5]);
                ClsDataTableHelper.eActHK iActValue = (ClsDataTableHelper.eActHK)Conversions.ToInteger(oRowHotKey[1]);
                PublicVar.oLoggerWorker.Print(string.Format(@"frmClient_KeyDown: HotKey [{0}] pressed. Actions [{1}], ActVal [{2}], ", sKeyText, RuntimeHelpers.GetObjectValue(oRowHotKey[0]), iActValue)
                    + string.Format(@"Exchange [{0}], Parametr [{1}]", sExchange, iParameter));
                // Suppression is set before the action runs, so every mapped hotkey is consumed,
                // including those whose action later fails for lack of data.
                e.SuppressKeyPress = true;

                switch (iActValue)
                {
                    case ClsDataTableHelper.eActHK.Go_Cancel_All_Orders:
                        {
                            btCancelAll.PerformClick();
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Go_Cancel_Last_Order:
                        {
                            CancelLastOrder();
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Go_Buy_Mkt:
                    case ClsDataTableHelper.eActHK.Go_Sell_Mkt:
                    case ClsDataTableHelper.eActHK.Go_Short_Mkt:
                        {
                            // Side codes used throughout are "B" for buy, "S" for sell and "T" for
                            // short.
                            sSide = ClsDataTableHelper.eActHK.Go_Buy_Mkt == iActValue ? "B" : ClsDataTableHelper.eActHK.Go_Sell_Mkt == iActValue ? "S" : "T";
                            sOrderType = Conversions.ToString((int)GeneralClasses.enmOrderPriceTypes.MARKET);
                            string sPriceNA = "NA";
                            // HasHotKeysOrderData fills symbol and quantity through the ref
                            // arguments. A throwaway "NA" price is passed for market orders, so
                            // sPrice stays empty and the status text later shows no price.
                            bResult_HasData = HasHotKeysOrderData(ref sSymbol, ref sQuantity, sExchange, iActValue, ref sPriceNA, 0);
                            if (!bResult_HasData)
                            {
                                MetroMessageBox.Show(this, @"Not enough data to send an order", @"HotKey pressed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Lmt:
                    case ClsDataTableHelper.eActHK.Load_Sell_Lmt:
                        {
                            decimal qtPriceLimit;
                            {
                                var withBlock = cboPriceType;
                                // A buy limit is loaded at the bid and a sell limit at the ask.
                                // Column 5 is applied as a cent offset inside the quote lookup.
                                GeneralClasses.QuoteSide quoteSide = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt ? GeneralClasses.QuoteSide.Bid : GeneralClasses.QuoteSide.Ask);
                                qtPriceLimit = GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, quoteSide);
                                withBlock.SelectedItem = GeneralClasses.enmOrderPriceTypes.LIMIT;
                            }
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt ? "B" : "S");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(qtPriceLimit);

                            // Each Load_ action fills the ticket but does not send. It focuses the
                            // price box with its text selected so the user can overtype the price,
                            // then returns before the focus and send steps below.
                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Stp:
                    case ClsDataTableHelper.eActHK.Load_Sell_Stp:
                        {
                            decimal qtPriceStop;
                            {
                                var withBlock1 = cboPriceType;
                                // Stop orders use the opposite quotes from limits: a buy stop
                                // loads at the ask and a sell stop at the bid.
                                GeneralClasses.QuoteSide quoteSide = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp ? GeneralClasses.QuoteSide.Ask : GeneralClasses.QuoteSide.Bid);
                                qtPriceStop = GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, quoteSide);
                                withBlock1.SelectedItem = GeneralClasses.enmOrderPriceTypes.STOP;
                            }
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp ? "B" : "S");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(qtPriceStop);

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Go_Cover_Pos_partly_Mkt_PCT:
                        {
                            // Column 5 is passed through as the percentage of the open position to
                            // cover.
                            CoverOpenPosPartly(iParameter);
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Go_Buy_Lmt_Ask_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Go_Buy_Lmt_Bid_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Go_Sell_Lmt_Ask_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Go_Sell_Lmt_Bid_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Go_Short_Lmt_Ask_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Go_Short_Lmt_Bid_plus_CENTS:
                        {
                            sSide = iActValue == ClsDataTableHelper.eActHK.Go_Buy_Lmt_Ask_plus_CENTS | iActValue == ClsDataTableHelper.eActHK.Go_Buy_Lmt_Bid_plus_CENTS ? "B" : iActValue == ClsDataTableHelper.eActHK.Go_Sell_Lmt_Ask_plus_CENTS | iActValue == ClsDataTableHelper.eActHK.Go_Sell_Lmt_Bid_plus_CENTS ? "S" : "T";
                            sOrderType = Conversions.ToString((int)GeneralClasses.enmOrderPriceTypes.LIMIT);
                            // For these limit actions, column 5 is passed to HasHotKeysOrderData
                            // as the cent offset, and that method also fills sPrice.
                            bResult_HasData = HasHotKeysOrderData(ref sSymbol, ref sQuantity, sExchange, iActValue, ref sPrice, iParameter);
                            if (bResult_HasData == false)
                            {
                                MetroMessageBox.Show(this, @"Not enough data to send an order", @"HotKey pressed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Go_Buy_Mkt_QTY:
                    case ClsDataTableHelper.eActHK.Go_Sell_Mkt_QTY:
                    case ClsDataTableHelper.eActHK.Go_Short_Mkt_QTY:
                        {
                            sSide = ClsDataTableHelper.eActHK.Go_Buy_Mkt_QTY == iActValue ? "B" : ClsDataTableHelper.eActHK.Go_Sell_Mkt_QTY == iActValue ? "S" : "T";
                            sOrderType = Conversions.ToString((int)GeneralClasses.enmOrderPriceTypes.MARKET);
                            // Here column 5 is the quantity, preset into sQuantity before
                            // HasHotKeysOrderData is called with the same ref.
                            sQuantity = iParameter.ToString();
                            string sPriceNA = "NA";
                            bResult_HasData = HasHotKeysOrderData(ref sSymbol, ref sQuantity, sExchange, iActValue, ref sPriceNA, 0);
                            if (!bResult_HasData)
                            {
                                MetroMessageBox.Show(this, @"Not enough data to send an order", @"HotKey pressed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            break;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Lmt_QTY:
                    case ClsDataTableHelper.eActHK.Load_Sell_Lmt_QTY:
                    case ClsDataTableHelper.eActHK.Load_Short_Lmt_QTY:
                        {
                            // These QTY variants use column 5 as the quantity, so the quote lookup
                            // gets a zero offset. Only the buy side reads the bid; sell and short
                            // both read the ask.
                            GeneralClasses.QuoteSide eQtType = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt_QTY ? GeneralClasses.QuoteSide.Bid : GeneralClasses.QuoteSide.Ask);
                            decimal qtPriceLimitQty = GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), 0, eQtType);
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.LIMIT;
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt_QTY ? "B" : iActValue == ClsDataTableHelper.eActHK.Load_Sell_Lmt_QTY ? "S" : "T");
                            cboExchange.Text = sExchange;
                            // A non-positive quantity leaves the ticket's current quantity
                            // unchanged.
                            if (iParameter > 0)
                            {
                                nud_Quantity.Value = iParameter;
                            }
                            nud_Price.Value = SetNudPriceControl(qtPriceLimitQty);

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Stp_QTY:
                    case ClsDataTableHelper.eActHK.Load_Sell_Stp_QTY:
                    case ClsDataTableHelper.eActHK.Load_Short_Stp_QTY:
                        {
                            // Buy stops read the ask; sell and short stops read the bid, again
                            // with no offset.
                            GeneralClasses.QuoteSide eQtType = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp_QTY ? GeneralClasses.QuoteSide.Ask : GeneralClasses.QuoteSide.Bid);
                            decimal qtPriceStopQty = GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), 0, eQtType);
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.STOP;
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp_QTY ? "B" : iActValue == ClsDataTableHelper.eActHK.Load_Sell_Stp_QTY ? "S" : "T");
                            cboExchange.Text = sExchange;
                            if (iParameter > 0)
                            {
                                nud_Quantity.Value = iParameter;
                            }
                            nud_Price.Value = SetNudPriceControl(qtPriceStopQty);

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Lmt_Ask_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Load_Sell_Lmt_Ask_plus_CENTS:
                        {
                            // Both the buy and sell variants read the ask plus the column 5 offset
                            // in cents. Only the side differs. The same pattern holds for the bid
                            // and stop variants below.
                            double dPrice = Convert.ToDouble(GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, GeneralClasses.QuoteSide.Ask));
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.LIMIT;
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt_Ask_plus_CENTS ? "B" : "S");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(Convert.ToDecimal(dPrice));

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Lmt_Bid_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Load_Sell_Lmt_Bid_plus_CENTS:
                        {
                            double dPrice = Convert.ToDouble(GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, GeneralClasses.QuoteSide.Bid));
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.LIMIT;
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Lmt_Bid_plus_CENTS ? "B" : "S");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(Convert.ToDecimal(dPrice));

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Stp_Ask_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Load_Sell_Stp_Ask_plus_CENTS:
                        {
                            double dPrice = Convert.ToDouble(GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, GeneralClasses.QuoteSide.Ask));
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.STOP;
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp_Ask_plus_CENTS ? "B" : "S");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(Convert.ToDecimal(dPrice));

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Load_Buy_Stp_Bid_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Load_Sell_Stp_Bid_plus_CENTS:
                    case ClsDataTableHelper.eActHK.Load_Short_Stp_Bid_plus_CENTS:
                        {
                            double dPrice = Convert.ToDouble(GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), iParameter, GeneralClasses.QuoteSide.Bid));
                            cboPriceType.SelectedItem = GeneralClasses.enmOrderPriceTypes.STOP;
                            // Only this bid stop group includes a short variant, which maps to
                            // side "T".
                            cboSide.SelectedValue = (iActValue == ClsDataTableHelper.eActHK.Load_Buy_Stp_Bid_plus_CENTS ? "B" : iActValue == ClsDataTableHelper.eActHK.Load_Sell_Stp_Bid_plus_CENTS ? "S" : "T");
                            cboExchange.Text = sExchange;
                            nud_Price.Value = SetNudPriceControl(Convert.ToDecimal(dPrice));

                            nud_Price.Focus();
                            nud_Price.Select(0, nud_Price.Text.Length);
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Set_Shares_Qty_Only:
                        {
                            // A zero or negative quantity leaves the current value unchanged.
                            if (iParameter > 0)
                            {
                                nud_Quantity.Value = iParameter;
                            }
                            return;
                        }
                    case ClsDataTableHelper.eActHK.Set_Shares_Qty_By_Transaction_Amount:
                        {
                            // Column 5 is read as a money amount, and the action does nothing
                            // without a positive amount and a chosen side.
                            if (iParameter <= 0 || cboSide.SelectedValue == null) return;
                            GeneralClasses.QuoteSide eAskBidLast;
                            // A buy is sized at the ask and anything else at the bid, matching the
                            // price the order would likely fill at.
                            eAskBidLast = Operators.ConditionalCompareObjectEqual(cboSide.SelectedValue, "B", false) ? GeneralClasses.QuoteSide.Ask : GeneralClasses.QuoteSide.Bid;

                            double sPriceSAMT = Convert.ToDouble(GetQuoteOfTiketAndSelectOnQtGrid(tbSymbol.Text.Trim(), parameter: 0, qtType: eAskBidLast));
                            if (sPriceSAMT > 0)
                            {
                                // Quantity is the whole number of shares the amount buys. For
                                // example, 5000 at 12.34 gives 405.18, which floors to 405. The
                                // checked cast throws OverflowException if the result exceeds the
                                // int range.
                                nud_Quantity.Value = checked((int)Math.Floor(iParameter / sPriceSAMT));
                                Debug.Print(Conversions.ToString(sPriceSAMT));
                            }
                            return;
                        }

                    default:
                        {
                            PublicVar.oLoggerWorker.Print("frmClient_KeyDown: Trade HotKey Action unrecognized");
                            break;
                        }
                }

                // Reached only by the Go_ actions, cancels, partial cover and unrecognized
                // actions. Focus is brought back to the form so the next hotkey is received here.
                if (!this.Focused)
                {
                    FocusMe();
                }

                // bResult_HasData is set only by the Go_ order cases, so cancels, partial cover
                // and unrecognized actions stop here.
                if (bResult_HasData)
                {
                    string sHotKeyData, sHotKeyOrderData, sHotKeyOrderSend;
                    sHotKeyData = string.Format("frmClient_KeyDown [{0}]: ", sKeyText);
                    // Builds a short order description, such as "B 300 XYZ exch type 1 price
                    // 10.05", which FreqOrderSending receives along with the detailed log line.
                    sHotKeyOrderData = sSide + ' ' + sQuantity + ' ' + sSymbol + ' ' + sExchange + " type " + sOrderType
                                          + (string.IsNullOrEmpty(sPrice) ? "" : string.Format(" price {0}", sPrice));
                    sHotKeyOrderSend = string.Format("{0} Symbol {1} Side {2} Qtty {3} ", sHotKeyData, sSymbol, sSide, sQuantity)
                                          + string.Format("Exchange {0} nOrderType {1} Price {2}", sExchange, sOrderType, sPrice);
                    DateTime dtmpDTS = DateTime.Now;
                    // FreqOrderSending decides from the current time and the order text whether
                    // this order may go out now. When it returns false, nothing is sent and the
                    // status label is left unchanged.
                    if (FreqOrderSending(dtmpDTS, sHotKeyOrderData, sHotKeyOrderSend))
                    {
                        string orderResultType;
                        orderResultType = (!SendOrder(sSymbol, sSide, sQuantity, sExchange, sOrderType, sPrice, sMarketMaker) ? "is not" : "is");
                        PublicVar.oLoggerWorker.Print(string.Format(@"Sending Order {0} executed: {1}", orderResultType, sHotKeyOrderSend));
                        lblStatus.Text = string.Format(@"Order {0} sent: {1}", orderResultType, sHotKeyOrderData);
                    }
                    // The last-sent time is updated after every order attempt, whether or not the
                    // frequency gate let it through.
                    PublicVar._timeLastOrderSent = dtmpDTS;
                }
            }
            else
            {
                // Reached for any key not handled above while the connect button does not read
                // "Disconnect" or trade hotkeys are disabled. It writes only a debug trace.
                Debug.Print(@"You should be connected to DTS for use Trade HotKeys and HotKeys must be enabled. DTS connection {0} EnableHotKeys {1}"
                    , string.Compare(btConnect.Text, @"Disconnect", false) == 0, EnableTradeHotKeys);
            }
        }

        /// <summary>
        /// Returns the chosen bid, ask or last quote for the symbol plus parameter cents, and
        /// selects that symbol's row in the quotes grid. Returns 0 when the symbol has no quote
        /// row. A QuoteSide other than Bid, Ask or Last leaves the quote at 0 before the offset is
        /// added.
        /// </summary>
        private decimal GetQuoteOfTiketAndSelectOnQtGrid(string symbol, int parameter, GeneralClasses.QuoteSide qtType)
        {
            DataRow oQuotesRow = null;
            decimal qtPrice = default;
            // Quote rows are keyed by the symbol after Sti2IqFeedTikerFormat converts it, so the
            // ticket symbol must be converted before the lookup.
            if (dicQuotesRows.TryGetValue(Sti2IqFeedTikerFormat(symbol), out oQuotesRow) && oQuotesRow != null)
            {
                switch (qtType)
                {
                    case GeneralClasses.QuoteSide.Bid:
                        qtPrice = Conversions.ToDecimal(oQuotesRow["Bid"]);
                        break;
                    case GeneralClasses.QuoteSide.Ask:
                        qtPrice = Conversions.ToDecimal(oQuotesRow["Ask"]);
                        break;
                    case GeneralClasses.QuoteSide.Last:
                        qtPrice = Conversions.ToDecimal(oQuotesRow["Last"]);
                        break;
                }

                // Adds parameter as cents. For example, a bid of 10.00 with parameter 5 gives
                // 10.05, and with parameter -25 gives 9.75. The sum goes through double before it
                // becomes a decimal.
                decimal iTestPrice = new decimal((double)parameter / 100d + Convert.ToDouble(qtPrice));
                // A result of zero or less is rejected and the raw quote is kept. For example, a
                // bid of 10.00 with parameter -1500 would give -5, so 10.00 is returned and a
                // warning is logged.
                if (iTestPrice > 0)
                    qtPrice = iTestPrice;
                else
                    PublicVar.oLoggerWorker.Print(string.Format("GetQuoteOfTiketAndSelectInQtGrid: Warning! testPrice[{0}]<0 parameter[{1}] dLmtPrice[{2}] qtType[{3}]", iTestPrice, parameter, qtPrice, qtType));

                DataGridView dgvQuotesGrid = dgvQuotes;
                // The grid is passed by ref and then assigned back to dgvQuotes, in case the
                // helper replaces the reference.
                DataGridViewRow dgvRow = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgvQuotesGrid, ref oQuotesRow);
                dgvQuotes = dgvQuotesGrid;
                if (dgvRow != null)
                    dgvRow.Selected = true;
            }
            else
            {
                qtPrice = default;
            }

            return qtPrice;
        }


        #region "BidAsk_Replace"

        /// <summary>
        /// Checks the replace controls against the selected order row. The result is true with an
        /// empty message when a replace should be sent, or false with the reason to show. Price is
        /// checked before quantity, so only the first problem found is reported.
        /// </summary>
        private KeyValuePair<bool, string> HasData4Replace(DataRow selRow)
        {
            KeyValuePair<bool, string> retKVP;
            if (nudPriceReplace.Value <= 0)
            {
                retKVP = new KeyValuePair<bool, string>(false, string.Format("Incorrect Price {0}", nudPriceReplace.Value));
            }
            else if (nudQtyReplace.Value <= 0)
            {
                retKVP = new KeyValuePair<bool, string>(false, string.Format("Incorrect Qty {0}", nudQtyReplace.Value));
            }
            else
            {
                // A replace needs at least one change. The new price is compared with the row's
                // SetPrice and the new quantity with its Qty, both as loose object comparisons.
                bool bChanged = (Conversions.ToBoolean(Operators.CompareObjectNotEqual(nudPriceReplace.Value, selRow["SetPrice"], false))
                            || Conversions.ToBoolean(Operators.CompareObjectNotEqual(nudQtyReplace.Value, selRow["Qty"], false)));
                object priceTyper = selRow["PriceType"];

                // Stop-limit orders carry a second limit price. It must be positive, and a change
                // to it alone is enough to allow the replace.
                if (Conversions.ToBoolean(Operators.CompareObjectEqual(priceTyper, GeneralClasses.enmOrderPriceTypes.STOP_LIMIT, false))
                                || Conversions.ToBoolean(Operators.CompareObjectEqual(priceTyper, GeneralClasses.enmOrderPriceTypes.STOP_LIMIT_SMART, false)))
                {
                    if (nudLmtPrice2Replace.Value <= 0)
                    {
                        retKVP = new KeyValuePair<bool, string>(false, string.Format("Incorrect LmtPrice2 {0}", nudLmtPrice2Replace.Value));
                    }
                    else if (bChanged || Conversions.ToBoolean(Operators.CompareObjectNotEqual(nudLmtPrice2Replace.Value, selRow["LmtPrice2"], false)))
                    {
                        retKVP = new KeyValuePair<bool, string>(true, "");
                    }
                    else
                        retKVP = new KeyValuePair<bool, string>(false, "Same data. Nothing to replace.");
                }
                else if (Conversions.ToBoolean(Operators.NotObject(bChanged)))
                {
                    // For other price types, unchanged price and quantity mean there is nothing to
                    // send.
                    retKVP = new KeyValuePair<bool, string>(false, "Same data. Nothing to replace.");
                }
                else
                {
                    retKVP = new KeyValuePair<bool, string>(true, "");
                }
            }
            return retKVP;
        }

        #endregion
        #endregion
    }
}
