using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
using static PublicClassLibrary.GeneralClasses;

namespace RT
{
    public partial class frmClient : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// This sets nud_Price's decimal places and step from the price and returns the price
        /// rounded to match. A price of at least 1, or exactly 0, gets 2 places and a 0.01 step. A
        /// price between 0 and 1, or a negative one, gets 4 places and a 0.0001 step. Math.Round on
        /// decimal rounds halves to even, so 2.345 gives 2.34 and 0.56789 gives 0.5679.
        /// </summary>
        private decimal SetNudPriceControl(decimal price)
        {
            int nplaces;
            nplaces = decimal.Compare(price, decimal.One) >= 0 || decimal.Compare(price, decimal.Zero) == 0 ? 2 : 4;
            // Set Increment & DecimalPlaces based on Price
            nud_Price.DecimalPlaces = nplaces;
            // 1 / 10^2 = 0.01 and 1 / 10^4 = 0.0001, computed in double and cast to decimal.
            nud_Price.Increment = (decimal)(1d / Math.Pow(10d, Convert.ToDouble(nplaces)));
            return Math.Round(price, nplaces);
        }

        private void chkHideClosed_CheckedChanged(object sender, EventArgs e)
        {
            // bdgvPosInit is raised while the filter and scroll position change and lowered at the
            // end; other code reads it.
            PublicVar.bdgvPosInit = true;
            // "Pos <> 0" hides flat positions; an empty filter shows all rows.
            dtPositions.DefaultView.RowFilter = chkHideClosed.Checked ? @"Pos <> 0" : "";
            PublicVar.oLoggerWorker.Print(string.Format("SetDgvPosRowFilter: {0}", dtPositions.DefaultView.RowFilter));
            var dgv = dgvPositions;
            if (dgv.RowCount != 0)
            {
                // This scrolls to the last row. The guard keeps the index from becoming -1 on an
                // empty grid.
                dgv.FirstDisplayedScrollingRowIndex = checked(dgv.RowCount - 1);
            }

            dgv.ClearSelection();
            dgv = null;
            PublicVar.bdgvPosInit = false;
        }

        private void chkHideFilled_CheckedChanged(object sender, EventArgs e)
        {
            _bHideFilled = chkHideFilled.Checked;
            // The filter goes first so the repaint colours only the rows that remain.
            SetDgvOrderRowFilter();
            Repaint_dgvOrdersRow(false);
        }

        private void chkSoundOn_CheckedChanged(object sender, EventArgs e)
        {
            _bSoundOn = chkSoundOn.Checked;
        }

        private void tbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter subscribes only while connected and only with a non-blank symbol.
                if (client.isClientRunning())
                {
                    string sym = tbSymbol.Text.Trim();
                    if (!string.IsNullOrEmpty(sym))
                    {
                        SubscribeQuote(sym);
                    }
                }

                // This is set for every Enter, connected or not, so the key never reaches KeyPress
                // or the box.
                e.SuppressKeyPress = true;
            }
        }

        private void tbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Basic Latin letters pass, and they are upper-cased. Other letters, digits and
            // punctuation are dropped, except '/', '#', control keys such as Backspace, and ',',
            // which is typed as a lowercase 'p'. Since typed letters become upper-case, that 'p'
            // is the only lowercase one. Sti2IqFeedTikerFormat turns it into '-', so "ABC,D"
            // becomes "ABCpD" and then "ABC-D".
            if (char.IsLetter(e.KeyChar) && IsLatin(e.KeyChar.ToString()))
            {
                if (char.IsLower(e.KeyChar))
                {
                    e.KeyChar = char.ToUpper(e.KeyChar);
                }
            }
            else if (!char.IsControl(e.KeyChar) && e.KeyChar != '/' && e.KeyChar != '#')
            {
                if (e.KeyChar == ',')
                {
                    e.KeyChar = 'p';
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void btSubscribe_Click(object sender, EventArgs e)
        {
            SubscribeQuote(tbSymbol.Text.Trim());
        }

        private bool IsLatin(string stringToCheck)
        {
            // This is true if any character lies in U+0000 to U+007F. With the single character
            // passed by tbSymbol_KeyPress, that is the character itself.
            return System.Text.RegularExpressions.Regex.IsMatch(stringToCheck, @"\p{IsBasicLatin}");
        }

        private bool IsCyrillic(string stringToCheck)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(stringToCheck, @"\p{IsCyrillic}");
        }

        /// <summary>
        /// Only one kind of separator is converted: a symbol containing '.' keeps its '-'. "ABC.D"
        /// gives "ABC/D", and "ABC-D" gives "ABCpD".
        /// </summary>
        private string IqFeed2StiTikerFormat(string symbol)
        {
            if (symbol.IndexOf('.') > -1)
            {
                return symbol.Replace('.', '/');
            }
            else if (symbol.IndexOf('-') > -1)
            {
                return symbol.Replace('-', 'p');
            }
            else
            {
                return symbol;
            }
        }

        /// <summary>
        /// This is the reverse mapping, again for one kind only: when a '/' is present, any 'p' is
        /// kept. Only lowercase 'p' is replaced, so an upper-case "P" in a symbol stays as it is.
        /// </summary>
        private string Sti2IqFeedTikerFormat(string symbol)
        {
            if (symbol.IndexOf('/') > -1)
            {
                return symbol.Replace('/', '.');
            }
            else if (symbol.IndexOf('p') > -1)
            {
                return symbol.Replace('p', '-');
            }
            else
            {
                return symbol;
            }
        }

        private bool SubscribeQuote(string symbol)
        {
            bool subscribeQuote = false;
            if (!string.IsNullOrEmpty(symbol) && client.isClientRunning())
            {
                // RT sends requests to Server in IQFeed format, so should convert STi format to IQFeed format first
                symbol = Sti2IqFeedTikerFormat(symbol);
                string msgText = string.Empty;
                // On a send failure, nothing is added to dicQuotesRows and false is returned.
                if (!client.SendText(symbol, (byte)Id_Channel.Qsubscribe, ref msgText))
                {
                    PublicVar.oLoggerWorker.Print(string.Format("SubscribeQuote: {0}", msgText));
                    return false;
                }

                DataRow drow = null;
                // A new symbol waits with a null row until its quote arrives. A symbol already
                // quoted with a nonzero Last is selected in the grid and the box is cleared. The
                // request is sent again in every case.
                if (!dicQuotesRows.TryGetValue(symbol, out drow))
                {
                    dicQuotesRows.Add(symbol, null);
                }
                else if (drow != null && Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(drow["Last"], 0, false)))
                {
                    tbSymbol.Text = string.Empty;
                    // A property cannot be passed by ref, so the grid goes through a local and is
                    // assigned back.
                    var dgv = dgvQuotes;
                    var dgvr = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgv, ref drow);
                    dgvQuotes = dgv;
                    if (dgvr != null)
                    {
                        dgvr.Selected = true;
                    }
                }

                PublicVar.oLoggerWorker.Print(string.Format("SubscribeQuote: Send request for {0}", symbol));
                subscribeQuote = true;
            }

            // True means the request was sent, not that a quote came back.
            return subscribeQuote;
        }

        /// <summary>
        /// Send order to server 
        /// </summary>
        private bool SendOrder(string Symbol, string Side, string nstrQuantity, string Exchange, string nstrOrderType, string dstrPrice, string dstrLmtPrice2)
        {
            string msgText, szSndText;
            if (client.isClientRunning())
            {
                // Conversions.ToInteger throws on a quantity or order type that is not a number.
                // The restriction check gets the order type without its sign.
                if (!CheckUserRestricts(Symbol, Side, Math.Abs(Conversions.ToInteger(nstrOrderType)), Conversions.ToInteger(nstrQuantity)))
                {
                    return false;
                }

                msgText = string.Empty;
                szSndText = Sti2IqFeedTikerFormat(Symbol);
                // Check if symbol is subscribed, if not, subscribe it
                if (dicQuotesRows.ContainsKey(szSndText) == false)
                {
                    // The lookup uses the IQFeed form, as SubscribeQuote stores it. A failed
                    // subscription is reported, but the order is still sent.
                    if (client.SendText(szSndText, (byte)Id_Channel.Qsubscribe, ref msgText) == false)
                    {
                        MetroFramework.MetroMessageBox.Show(this, msgText, "SendOrder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FocusMe();
                    }
                    else
                    {
                        dicQuotesRows[szSndText] = null;
                    }
                }

                string szEncodedMsg;
                // The order message carries the symbol in STi form, unlike the subscription.
                szEncodedMsg = PublicClassLibrary.GeneralClasses.CreateOrderMessage(new string[] { Symbol, /* Symbol */
                Side, /* Side */
                nstrQuantity, /* Qty */
                Exchange, /* Exchange */
                nstrOrderType, /* Type */
                dstrPrice, /* Price */
                dstrLmtPrice2 });
                PublicVar.oLoggerWorker.Print("Called SendOrder: " + szEncodedMsg);
                msgText = string.Empty;
                if (client.SendText(szEncodedMsg, (byte)Id_Channel.OrderExecution, ref msgText) == false)
                {
                    MetroFramework.MetroMessageBox.Show(this, msgText, "SendOrder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FocusMe();
                    return false;
                }

                // True means the message was handed to the client, not that the order was filled.
                return true;
            }
            else
            {
                // When disconnected, only the status label reports it; no message box is shown.
                lblStatus.Text = "Error: Client is disconnected from Server";
                return false;
            }
        }

        private bool CheckUserRestricts(string Symbol, string Side, int nOrderType, int nQuantity)
        {
            // This checks an order against MaxOrdShares and MaxPosShares, and a zero limit
            // switches that check off. The position comes from dicOrderSummary and is 0 when the
            // symbol has no entry. Rejections are logged and written to rtb_inMsg.
            PublicVar.ClsClOrderData oCliOrd;
            int posOpen;
            if (PublicVar.dicOrderSummary.TryGetValue(Symbol, out oCliOrd))
            {
                posOpen = oCliOrd.nPosOpn;
            }
            else
            {
                // no order for symbol
                posOpen = 0;
            }

            int limitPendingOrdBuy = PublicVar.UsrRestrict.GetLmtStpBySymbolQtyBuy(Symbol);
            int limitPendingOrdSell = PublicVar.UsrRestrict.GetLmtStpBySymbolQtySell(Symbol);
            int futurePosShares = 0;
            switch(Side)
            {
                case "B":
                {
                    // Checked arithmetic throws OverflowException rather than wrapping.
                    futurePosShares = checked(posOpen + nQuantity);
                    break;
                }

                case "S":
                // "T" counts as a sell, like "S"; any other side is rejected.
                case "T":
                {
                    futurePosShares = checked(posOpen - nQuantity);
                    break;
                }

                default:
                {
                    string msg = string.Format("CheckUserRestricts: Order Side not valid [{0} {1}]", Symbol, Side);
                    PublicVar.oLoggerWorker.Print(msg);
                    return false;
                }
            }

            // Check if the order increases the position
            bool bIncreasePos = Math.Abs(futurePosShares) > Math.Abs(posOpen);
            // Give exception to block restricts tue Type 1 of order is meaning reduce position shares
            bool bSkipCheck;
            // An order of type 1 that does not grow the position and is no larger than it skips
            // every limit. With a position of 100, selling 80 is skipped. Selling 150 gives -50,
            // which does not grow the position, but 150 > 100, so the checks apply.
            bSkipCheck = nOrderType == 1 && !bIncreasePos && nQuantity <= Math.Abs(posOpen);
            string checkMsg = string.Format("CheckUserRestricts CUR: nQtyPos = {0} futurePosShares = {1} nQtyOpenOrdSymBuy = {2}  ", posOpen, futurePosShares, limitPendingOrdBuy) + string.Format("nQtyOpenOrdSymSell = {0} nQtyOpenOrdTotal = {1}  ", limitPendingOrdSell, PublicVar.UsrRestrict.GetAccOpenStpLmtQtyTotal()) + string.Format("bIncreasePos = {0} bSkipCheck = {1} Order [{2} {3} {4} {5}]", bIncreasePos, bSkipCheck, Symbol, nQuantity, Side, nOrderType);
            PublicVar.oLoggerWorker.Print(checkMsg);
            if (bSkipCheck)
            {
                return true;
            }

            // Check if each individual order exeeds MaxOrdShare restriction
            if (PublicVar.UsrRestrict.MaxOrdShares != 0)
            {
                // Order size only rejects orders that grow the position. From flat, buying 500
                // against a limit of 300 is rejected; selling 500 out of a 600 long is not.
                if (nQuantity > PublicVar.UsrRestrict.MaxOrdShares && bIncreasePos)
                {
                    checkMsg = string.Format("CUR:  Order's qty shares exeeded. Order Side {0} [order shares={1}] > [max order Shares={2}]", Side, nQuantity, PublicVar.UsrRestrict.MaxOrdShares);
                    PublicVar.oLoggerWorker.Print(checkMsg);
                    AppendToRtb(checkMsg);
                    return false;
                }
            }

            // Check if by other pending orders qty shares exeeds MaxPosShares restriction
            if (PublicVar.UsrRestrict.MaxPosShares != 0)
            {
                if (posOpen == 0)
                {
                    // From flat, pending orders on the same side are added. Buying 200 with 150
                    // pending buys makes 350, which is rejected at a limit of 300. For sells, the
                    // sum is negated before its absolute value is taken.
                    futurePosShares = Side == "B" ? checked(limitPendingOrdBuy + nQuantity) : checked(-1 * (limitPendingOrdSell + nQuantity));
                    if (Math.Abs(futurePosShares) > PublicVar.UsrRestrict.MaxPosShares)
                    {
                        checkMsg = string.Format("CUR:  Position's qty shares exeeded. Order Rejected Side {0} Qty={1}. Future Qty [{2}] > [MaxPosShares={3}]. [Pos={4}]", Side, nQuantity, futurePosShares, PublicVar.UsrRestrict.MaxPosShares, posOpen);
                        PublicVar.oLoggerWorker.Print(checkMsg);
                        AppendToRtb(checkMsg);
                        return false;
                    }
                }
                else if (posOpen > 0)
                {
                    // Long position
                    if (Side == "B")
                    {
                        // Long or short, a buy adds pending buys and a sell subtracts pending
                        // sells; the four branches differ only in their message.
                        futurePosShares = checked(posOpen + nQuantity + limitPendingOrdBuy);
                        if (Math.Abs(futurePosShares) > PublicVar.UsrRestrict.MaxPosShares)
                        {
                            checkMsg = string.Format("CUR:  Position's qty shares exeeded. Order side {0} [FutureShares={1}] > [MaxPosShares={2}]. Pos in LONG [Pos={3}]", Side, futurePosShares, PublicVar.UsrRestrict.MaxPosShares, posOpen);
                            PublicVar.oLoggerWorker.Print(checkMsg);
                            AppendToRtb(checkMsg);
                            return false;
                        }
                    }
                    else
                    {
                        // This applies to reducing orders too. Long 100, selling 50 with 400
                        // pending sells gives -350, which is rejected at a limit of 300.
                        futurePosShares = checked(posOpen - nQuantity - limitPendingOrdSell);
                        if (Math.Abs(futurePosShares) > PublicVar.UsrRestrict.MaxPosShares)
                        {
                            checkMsg = string.Format("CUR:  Position's qty shares exeeded. Order side {0} [FutureShares={1}] > [MaxPosShares={2}]. Pos in LONG [Pos={3}]", Side, futurePosShares, PublicVar.UsrRestrict.MaxPosShares, posOpen);
                            PublicVar.oLoggerWorker.Print(checkMsg);
                            AppendToRtb(checkMsg);
                            return false;
                        }
                    }
                }
                else if (Side == "B")
                {
                    futurePosShares = checked(posOpen + nQuantity + limitPendingOrdBuy);
                    if (Math.Abs(futurePosShares) > PublicVar.UsrRestrict.MaxPosShares)
                    {
                        checkMsg = string.Format("CUR:  Position's qty shares exeeded. Order side {0} [FutureShares={1}] > [MaxPosShares={2}]. Pos in SHORT [Pos={3}]", Side, futurePosShares, PublicVar.UsrRestrict.MaxPosShares, posOpen);
                        PublicVar.oLoggerWorker.Print(checkMsg);
                        AppendToRtb(checkMsg);
                        return false;
                    }
                }
                else
                {
                    futurePosShares = checked(posOpen - nQuantity - limitPendingOrdSell);
                    if (Math.Abs(futurePosShares) > PublicVar.UsrRestrict.MaxPosShares)
                    {
                        checkMsg = string.Format("CUR:  Position's qty shares exeeded. Order side {0} [FutureShares={1}] > [MaxPosShares={2}]. Pos in SHORT [Pos={3}]", Side, futurePosShares, PublicVar.UsrRestrict.MaxPosShares, posOpen);
                        PublicVar.oLoggerWorker.Print(checkMsg);
                        AppendToRtb(checkMsg);
                        return false;
                    }
                }
            }

            return true;
        }

        private void AppendToRtb(string msg)
        {
            var trb = rtb_inMsg;
            // Each line gets a "> " prefix and CRLF, and the box scrolls to the end.
            trb.AppendText(string.Concat("> ", msg, "\r\n"));
            trb.SelectionStart = trb.Text.Length;
            trb.ScrollToCaret();
        }

        private void HandleOrderButtonsClick(object sender, EventArgs e)
        {
            string szSymbol = string.Empty;
            string szSide = string.Empty;
            string szExchange = string.Empty;
            string szQtty = string.Empty;
            string szOrderType = string.Empty;
            string szPrice = string.Empty;
            string szPrice2 = string.Empty;
            string msgLog = string.Empty;
            bool bValidOrder = false;
            // The branch is picked by the control's Name, so a renamed button falls to the default
            // branch and sends nothing. The sender must be a Button, or the cast throws.
            string btName = ((Button)sender).Name;
            PublicVar.oLoggerWorker.Print(string.Format("User click {0} button", btName));
            switch (btName)
            {
                case "btBuyMKT":
                case "btSellMKT":
                    {
                        bValidOrder = HasMKTOrderData(ref szSymbol, ref szExchange, ref szQtty);
                        if (bValidOrder)
                        {
                            szOrderType = Conversions.ToString((int)enmOrderPriceTypes.MARKET);
                            if (btName == "btBuyMKT")
                            {
                                szSide = "B";
                                msgLog = btName + ".Click: sending BuyMKT order";
                            }
                            else
                            {
                                szSide = "S";
                                msgLog = btName + ".Click: sending SellMKT order";
                            }
                        }

                        break;
                    }

                case "btSendOrder":
                case "btBuy":
                case "btSell":
                    {
                        bValidOrder = HasOrderData(ref szSymbol, ref szSide, ref szExchange, ref szQtty, ref szOrderType, ref szPrice, ref szPrice2);
                        if (bValidOrder)
                        {
                            // btSendOrder keeps the side that HasOrderData read, while btBuy and
                            // btSell override it. The hidden-price negation applies to btSendOrder
                            // only.
                            if (btName == "btSendOrder")
                            {
                                if (chkHidden.Checked && !string.IsNullOrEmpty(szPrice))
                                {
                                    // Hidden Iceberg, send negative price
                                    szPrice = Convert.ToString(PublicVar.txtEnCult2double(szPrice) * -1d, mTimeAndSalePublic.cultEn);
                                }
                            }
                            else if (btName == "btBuy")
                            {
                                szSide = "B";
                            }
                            else if (btName == "btSell")
                            {
                                szSide = "S";
                            }

                            msgLog = string.Format("{0}.Click: sending complex order. Side {1}", btName, szSide);
                        }

                        break;
                    }

                case "btBuyLimitAsk":
                case "btSellLimitBid":
                    {
                        // The side is set first because HasBidAskOrderData takes it as input.
                        if (btName == "btBuyLimitAsk")
                        {
                            szSide = "B";
                        }
                        else if (btName == "btSellLimitBid")
                        {
                            szSide = "S";
                        }

                        bValidOrder = HasBidAskOrderData(szSide, ref szSymbol, ref szExchange, ref szQtty, ref szOrderType, ref szPrice);
                        if (bValidOrder)
                        {
                            // Substring(2) drops the "bt" prefix, giving for example
                            // "BuyLimitAsk".
                            msgLog = string.Format("{0}.Click: sending {1} order. Price {2}", btName, btName.Substring(2), szPrice);
                        }

                        break;
                    }

                case "btCancelAll":
                    {
                        string msgText = string.Empty;
                        PublicVar.oLoggerWorker.Print(btName + ".Click: sending CancelAllOrder");
                        // Cancel-all goes out at once, with no confirmation and no one-per-second
                        // check.
                        if (client.SendText("X", (byte)Id_Channel.CancelAllOrder, ref msgText) == false)
                        {
                            PublicVar.oLoggerWorker.Print(btName + ".Click: Error - " + msgText);
                            MetroFramework.MetroMessageBox.Show(this, msgText, "CancelAllOrders", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FocusMe();
                        }

                        break;
                    }

                case "btCoverAllMkt":
                    {
                        // IsCoverAllowed is checked before the question, so nothing is asked when
                        // it refuses; No is the default button. Covering is not held to the
                        // one-per-second check.
                        if (IsCoverAllowed("") && MetroFramework.MetroMessageBox.Show(this, string.Format("{0}Are you sure to cover all open positions?", "\r\n"), "Cover All By Mkt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            CoverAllOpenPosition("User Click CoverAllByMkt");
                            FocusMe();
                        }

                        break;
                    }

                default:
                    {
                        PublicVar.oLoggerWorker.Print(@"HandleOrderButtonsClick: Unknown Button '" + btName + "'");
                        break;
                    }
            }

            if (bValidOrder)
            {
                string msgOrder = string.Format("{0} {1} {2} {3} type {4}", szSide, szQtty, szSymbol, szExchange, szOrderType);
                if (!string.IsNullOrEmpty(szPrice))
                {
                    msgOrder += string.Format(" price {0} lmtPrice2 {1}", szPrice, szPrice2);
                }

                msgLog = string.Format("{0} Symbol {1} Side {2} Qtty {3} ", msgLog, szSymbol, szSide, szQtty) + string.Format("Exchange {0} nOrderType {1} Price {2} lmtPrice2 {3}", szExchange, szOrderType, szPrice, szPrice2);
                DateTime newDateTime = DateTime.Now;
                if (FreqOrderSending(newDateTime, msgOrder, msgLog))
                {
                    string result;
                    if (SendOrder(szSymbol, szSide, szQtty, szExchange, szOrderType, szPrice, szPrice2))
                    {
                        result = "is";
                    }
                    else
                    {
                        result = "is not";
                    }

                    PublicVar.oLoggerWorker.Print(string.Format("Sending Order {0} executed: {1}", result, msgLog));
                    lblStatus.Text = string.Format("Order {0} sent: {1}", result, msgOrder);
                    // The time is stamped whenever the check passed, even if SendOrder failed, so
                    // a failed send also holds the next order back for a second.
                    PublicVar._timeLastOrderSent = newDateTime;
                }
            }
        }

        /// <summary>
        /// This allows at most one order a second from the buttons. If the last order was at
        /// 10:00:00.400 and now is 10:00:01.300, the gap is 0.9 s, so the order is skipped and the
        /// reason goes to the status label and rtb_inMsg. This method does not stamp the time; the
        /// caller does.
        /// </summary>
        private bool FreqOrderSending(DateTime ndt, string msgShort, string msgLong)
        {
            TimeSpan msDeltaTime;
            msDeltaTime = ndt.Subtract(PublicVar._timeLastOrderSent);
            if (msDeltaTime.TotalSeconds < 1d)
            {
                PublicVar.oLoggerWorker.Print(string.Format("Sending Order is SKIPPED (Do not send orders more than 1 order per second) Now[{0}]/Last[{1}]: {2}", ndt.ToString(), PublicVar._timeLastOrderSent, msgLong));
                string msg = string.Format("Warning!!! Order skipped: {0}. Do not send orders more than 1 order per second.", msgShort);
                lblStatus.Text = msg;
                var trb = rtb_inMsg;
                trb.AppendText(string.Concat("> ", msg, "\r\n"));
                trb.SelectionStart = trb.Text.Length;
                trb.ScrollToCaret();
                return false;
            }

            return true;
        }

        private void CoverPartMkt(int nPart)
        {
            // Flat positions are left out, so the quantity below is never 0.
            var dr = dtPositions.Select("Pos <> 0");
            int i = 0;
            for (; i < dr.Length; i++)
            {
                var drow = dr[i];
                string sym = Conversions.ToString(drow["Sym"]);
                // Every cover goes to the exchange selected in cboExchange, the same for all
                // positions.
                string exchange = cboExchange.Text;
                object qty = drow["Pos"];
                // nPart 0 covers whole positions. Otherwise nPart shares are sent toward flat, or
                // the whole position when nPart exceeds it. Short 300 with nPart 100 buys 100;
                // long 50 with nPart 100 sells 50.
                if (nPart != 0)
                {
                    decimal pos = Conversions.ToDecimal(drow["Pos"]);
                    if (nPart <= Math.Abs(pos))
                    {
                        qty = nPart * Math.Sign(pos);
                    }
                }

                int nQty = Conversions.ToInteger(qty);
                string nOrdType = Conversions.ToString((int)enmOrderPriceTypes.MARKET);
                string price = string.Empty;
                string price2 = string.Empty;
                string side;
                if (nQty >= 0)
                {
                    side = "S";
                }
                else
                {
                    side = "B";
                }

                string msg = string.Format("CoverAllMkt: Covering position {0} Side {1} Qty {2} ", sym, side, Math.Abs(nQty)) + string.Format("Exchange {0} nOrderType {1} Price {2}", exchange, nOrdType, price);
                PublicVar.oLoggerWorker.Print(msg);
                // Each cover passes SendOrder's restriction checks separately. A rejected cover
                // does not stop the rest, and the results are not checked.
                SendOrder(sym, side, Conversions.ToString(Math.Abs(nQty)), exchange, nOrdType, price, price2);
            }
        }
    }
}
