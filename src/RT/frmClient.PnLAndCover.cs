/*
 * Computes account-wide profit and loss from the positions table, shows the totals, and enforces
 * loss limits by sending cover requests through the client connection, with a cooldown between
 * covers. It also sets up the quotes, positions and orders grids and the orders filter.
 * CountTotalPL sums every position row and flags symbols whose unrealized loss passes the
 * per-position limit. It may then call CoverAllOpenPosition for total limits and CoverOpenPosition
 * for flagged symbols. The cooldown rests on two shared timestamps, _lastCoverAllTime and
 * dicCoveredPosition, which IsCoverAllowed and CountTotalPL compare against _coverNotOftenSec.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using PublicClassLibrary;
using static PublicClassLibrary.GeneralClasses;
using System.Data.OleDb;

namespace RT
{
    public partial class frmClient
    {
        /// <summary>
        /// Makes one pass over dtPositions to build the totals and the list of symbols over their
        /// per-position limit, then updates the labels, then checks the total limits, and covers
        /// the flagged symbols last. Because a successful cover-all stamps _lastCoverAllTime, the
        /// per-symbol covers at the end are held back in the same pass whenever _coverNotOftenSec
        /// is positive.
        /// </summary>
        private void CountTotalPL()
        {
            // Sums are kept as double and only turned into decimal where they are stored or
            // compared against the risk limits.
            double dGrossPL = 0, dNetPL = 0, dURL = 0, dRNL = 0;
            // nOpenQty adds absolute positions, so a long of 100 and a short of 50 give 150;
            // nRowQty adds executed quantity instead.
            int nOpenQty = 0, nRowQty = 0;
            // Becomes false as soon as one position has no usable quote, which blocks the
            // total-limit check for the whole pass.
            bool bHasAllQuotes = true;
            // A value of zero turns the per-position check off. Otherwise a row fires when its
            // $Unreal is below it, e.g. a limit of -200 fires for -250 but not for -150.
            decimal posUnrealMaxLoss = PublicVar.dicRisk[(int)ClsDataTableHelper.eMaxLoss.Position_Unrealized];
            // The set collects symbols to cover, so a symbol appearing in more than one row is
            // covered only once.
            HashSet<string> hsSymPosRiskThreshold = new HashSet<string>();
            // Read once so every check in this pass uses the same market-time answer.
            bool bMktTimeNow = PublicVar.oTimeWorker.IsMktTime;

            foreach (DataRow dr in dtPositions.Rows)
            {
                string sSym = Conversions.ToString(dr["Sym"]);
                // The four sums run before any skip below, so a row passed over by the cooldown
                // still counts in the totals.
                dGrossPL += Conversions.ToDouble(dr["$GPL"]);
                dNetPL += Conversions.ToDouble(dr["$NPL"]);
                dURL += Conversions.ToDouble(dr["$Unreal"]);
                dRNL += Conversions.ToDouble(dr["$RealNet"]);

                nRowQty += Conversions.ToInteger(dr["Exe Qty"]);
                nOpenQty += Math.Abs(Conversions.ToInteger(dr["Pos"]));

                #region count Total PL

                // A quote row that is absent or null, or has a zero Ask or Bid, counts as missing;
                // such a row also skips the per-position check. The symbol is passed through
                // Sti2IqFeedTikerFormat before the dicQuotesRows lookup.
                if (!dicQuotesRows.TryGetValue(Sti2IqFeedTikerFormat(sSym), out DataRow drQuote) || drQuote == null ||
                    Operators.ConditionalCompareObjectEqual(drQuote["Ask"], 0, false) ||
                    Operators.ConditionalCompareObjectEqual(drQuote["Bid"], 0, false))
                {
                    bHasAllQuotes = false;
                }
                else
                {
                    if (EnableRiskManager && decimal.Compare(posUnrealMaxLoss, 0M) != 0 &&
                        decimal.Compare(Conversions.ToDecimal(dr["$Unreal"]), posUnrealMaxLoss) < 0 && bMktTimeNow
                    )
                    {
                        // A symbol covered fewer than _coverNotOftenSec seconds ago (rounded) is
                        // not flagged again, so repeated passes do not resend the same cover
                        // request.
                        if (dicCoveredPosition.TryGetValue(sSym, out var dt))
                        {
                            DateTime tNow = DateTime.Now;
                            if (((int)(Math.Round(tNow.Subtract(dt).TotalSeconds))) < _coverNotOftenSec)
                                continue;
                        }

                        PublicVar.oLoggerWorker.Print($"CountTotalPL: Add nPos [{dr["Pos"]}] of [{sSym}] to hsSymPosRiskThreshold because" +
                                                      $" .Item($Unreal))[{dr["$Unreal"]}] < posUnrealMaxLoss["
                                                      + posUnrealMaxLoss + "]");
                        hsSymPosRiskThreshold.Add(sSym);
                    }
                }

                #endregion count Total PL
            }

            // Stores the net sum as a decimal in shared state.
            PublicVar._currentNetPl = (decimal)dNetPL;

            // Stored in shared state as the total absolute open quantity.
            PublicVar.UsrRestrict.AccPosQty = nOpenQty;

            if (_bShowTtlPnL)
            {
                // Rounded to two places, then shown with negatives in parentheses and zero as a
                // bare "0", e.g. -12.3 shows as "(12.30)".
                lbTotalGPL.Text = Math.Round(dGrossPL, 2).ToString("0.00;(0.00);0");
                lbTotalGPL.ForeColor = this.GetForeColor(dGrossPL, true);

                lbTotalNPL.Text = Math.Round(dNetPL, 2).ToString("0.00;(0.00);0");
                lbTotalNPL.ForeColor = this.GetForeColor(dNetPL, true);

                lbTotalURL.Text = Math.Round(dURL, 2).ToString("0.00;(0.00);0");
                lbTotalURL.ForeColor = this.GetForeColor(dURL, true);

                lbTotalNRL.Text = Math.Round(dRNL, 2).ToString("0.00;(0.00);0");
                lbTotalNRL.ForeColor = this.GetForeColor(dRNL, true);
            }
            else
            {
                // Each label is written only when it is not already "Off", so an unchanged value
                // is not set again on every pass.
                if (Operators.CompareString(lbTotalGPL.Text, "Off", false) != 0)
                    lbTotalGPL.Text = "Off";
                if (Operators.CompareString(lbTotalNPL.Text, "Off", false) != 0)
                    lbTotalNPL.Text = "Off";
                if (Operators.CompareString(lbTotalURL.Text, "Off", false) != 0)
                    lbTotalURL.Text = "Off";
                if (Operators.CompareString(lbTotalNRL.Text, "Off", false) != 0)
                    lbTotalNRL.Text = "Off";
            }

            // The executed-quantity total is shown whether or not the profit and loss totals are
            // switched off.
            lbTotalQTY.Text = Conversions.ToString(nRowQty);

            // The total-limit check needs open quantity, quotes for every position, no cover
            // inside the cooldown (checked quietly with bDebug false) and market time. An account
            // with no open quantity never reaches this branch.
            if (EnableRiskManager && nOpenQty != 0 && bHasAllQuotes && IsCoverAllowed("", false)
                && bMktTimeNow)
            {
                // _bRiskNotCheck remembers which branch ran last, so the "now checking" and
                // "couldn't check" messages are each logged once per change rather than on every
                // pass.
                if (_bRiskNotCheck)
                {
                    _bRiskNotCheck = false;
                    PublicVar.oLoggerWorker.Print("CountTotalPL: RiskManager Enabled and under checking Now");
                }

                decimal URMaxLoss = PublicVar.dicRisk[(int)ClsDataTableHelper.eMaxLoss.Total_Unrealized];
                decimal PLMaxLoss = PublicVar.dicRisk[(int)ClsDataTableHelper.eMaxLoss.Total_PnL];

                // The unrealized limit is tried first and the total profit and loss limit only
                // when it does not fire, so at most one cover-all request is sent per pass. A zero
                // limit is skipped.
                if (decimal.Compare(URMaxLoss, 0M) != 0 && decimal.Compare(new decimal(dURL), URMaxLoss) < 0)
                {
                    CoverAllOpenPosition($"Unreal [{new decimal(dURL)}] < [{URMaxLoss}] Unreal MaxLoss", (int)Id_Channel.CoverAllPositions);
                }
                else if (decimal.Compare(PLMaxLoss, 0M) != 0 && decimal.Compare(new decimal(dGrossPL), PLMaxLoss) < 0)
                {
                    CoverAllOpenPosition($"PL [{new decimal(dGrossPL)}] < [{PLMaxLoss}] PL MaxLoss", (int)Id_Channel.CoverAllPositions);
                }
            }
            else if (EnableRiskManager && !_bRiskNotCheck)
            {
                _bRiskNotCheck = true;
                // Called again here only to put its answer into the log; bDebug false keeps it
                // from showing a message box.
                bool bIsCoverAllowed = this.IsCoverAllowed("", false);
                PublicVar.oLoggerWorker.Print($"CountTotalPL: RiskManager Enabled but couldn't check [nOpenQty={nOpenQty} " +
                                              $"bHasAllQuotes={bHasAllQuotes} _lastCoverTime.TotalSeconds={DateTime.Now.Subtract(_lastCoverAllTime).TotalSeconds} " +
                                              $"IsCoverAllowed(True)={bIsCoverAllowed}] _lastCoverTime.TotalSeconds={(int)Math.Round(DateTime.Now.Subtract(_lastCoverAllTime).TotalSeconds)}<{_coverNotOftenSec} bMktTime={bMktTimeNow}]"
                    );
            }

            if (hsSymPosRiskThreshold.Count > 0)
            {
                // Per-symbol covers wait until _coverNotOftenSec seconds (rounded) have passed
                // since the last successful cover-all. While they wait, the set built in this pass
                // is dropped and rebuilt on the next call.
                if ((int)(Math.Round(DateTime.Now.Subtract(_lastCoverAllTime).TotalSeconds)) >= _coverNotOftenSec)
                {
                    foreach (string sSym in hsSymPosRiskThreshold)
                    {
                        PublicVar.oLoggerWorker.Print($"CountTotalPL: Cover position {sSym} by Position Unrealized MaxLoss [{posUnrealMaxLoss}]");
                        // Each fired symbol is written to the message box and scrolled into view
                        // before its cover request goes out.
                        RichTextBox rtb_inMsg = this.rtb_inMsg;
                        rtb_inMsg.AppendText($"> Position {sSym} - unrealized MaxLoss fired{Environment.NewLine}");
                        rtb_inMsg.SelectionStart = rtb_inMsg.Text.Length;
                        rtb_inMsg.ScrollToCaret();
                        CoverOpenPosition(sSym);
                    }

                    // The set is a local, so clearing it only affects the count written to the log
                    // below.
                    hsSymPosRiskThreshold.Clear();

                    PublicVar.oLoggerWorker.Print(
                        $"CountTotalPL:  hsSymPosRiskThreshold.Count={hsSymPosRiskThreshold.Count} RiskManager " +
                        "Enabled but couldn't fire [nOpenQty=" + nOpenQty + " " +
                        "bHasAllQuotes=" + bHasAllQuotes + " " +
                        "_lastCoverTime.TotalSeconds=" + (int)Math.Round(DateTime.Now.Subtract(_lastCoverAllTime).TotalSeconds) + "<" +
                        _coverNotOftenSec + " " +
                        "bMktTime=" + bMktTimeNow
                    );
                }
            }
        }

        /// <summary>
        /// Does nothing when the client is not running. A successful send of "!" on the channel
        /// stamps _lastCoverAllTime, which starts the cooldown read by IsCoverAllowed and
        /// CountTotalPL; a failed send logs the reply text and leaves the timestamp unchanged.
        /// </summary>
        private void CoverAllOpenPosition(string reason = "", int idChannel = (int)Id_Channel.CoverAllPositions)
        {
            if (this.client.isClientRunning())
            {
                string sSendBackValue = String.Empty;
                if (client.SendText(@"!", (byte)idChannel, ref sSendBackValue))
                {
                    _lastCoverAllTime = DateTime.Now;
                    PublicVar.oLoggerWorker.Print($"CoverAllOpenPosition: Send request to cover all position. Reason {reason} ");
                }
                else
                {
                    PublicVar.oLoggerWorker.Print($"CoverAllOpenPosition: Reason {reason} Error {sSendBackValue}");
                }
            }
        }

        /// <summary>
        /// Covers pct percent of the first selected position's quantity by sending the symbol and
        /// the percentage separated by a tab. With no row selected it logs, shows an error box and
        /// refocuses the form. With the client stopped it does nothing.
        /// </summary>
        private void CoverOpenPosPartly(int pct)
        {
            if (dgvPositions.SelectedRows.Count > 0)
            {
                string symbol = Conversions.ToString(dgvPositions.SelectedRows[0].Cells["Sym"].Value);
                if (this.client.isClientRunning())
                {
                    string sSendBackValue = String.Empty;
                    if (client.SendText($"{symbol}{'\t'}{pct}", (byte)Id_Channel.CoverPositionPartlyPct, ref sSendBackValue))
                    {
                        // Only a successful send stamps the symbol, so a failed request starts no
                        // cooldown for it.
                        dicCoveredPosition[symbol] = DateTime.Now;
                        PublicVar.oLoggerWorker.Print($"CoverOpenPosPartly[{pct}]: Sended request to cover position of Symbol [{symbol}]");
                    }
                    else
                    {
                        PublicVar.oLoggerWorker.Print($"CoverOpenPosPartly[{pct}]: Symbol [{symbol}] covering Error {sSendBackValue}");
                    }
                }
            }
            else
            {
                PublicVar.oLoggerWorker.Print($"CoverOpenPosPartly[{pct}]: Position is not selected");
                MetroMessageBox.Show(this, "Position is not selected", "Cover_Pos_partly_Mkt_PCT", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                FocusMe();
            }
        }

        /// <summary>
        /// Sends the bare symbol on the cover channel. Success stamps dicCoveredPosition, which
        /// CountTotalPL and IsCoverAllowed use to keep the symbol from being covered again within
        /// _coverNotOftenSec seconds.
        /// </summary>
        private void CoverOpenPosition(string symbol)
        {
            if (this.client.isClientRunning())
            {
                string sSendBackValue = String.Empty;
                if (client.SendText(symbol, (byte)Id_Channel.CoverPosition, ref sSendBackValue))
                {
                    dicCoveredPosition[symbol] = DateTime.Now;
                    PublicVar.oLoggerWorker.Print($"CoverOpenPosition: Sended request to cover position of Symbol [{symbol}]");
                }
                else
                {
                    PublicVar.oLoggerWorker.Print($"CoverOpenPosition: Symbol [{symbol}] covering Error {sSendBackValue}");
                }
            }
        }

        /// <summary>
        /// Returns false while the last cover-all is still inside the cooldown. With an empty
        /// symbol it also returns false if any symbol was covered inside the window; with a symbol
        /// it checks only that symbol. Elapsed time is rounded to whole seconds, so with
        /// _coverNotOftenSec at 5, 4.4 s rounds to 4 and is refused while 4.6 s rounds to 5 and is
        /// allowed.
        /// </summary>
        private bool IsCoverAllowed(string symbol = "", bool bDebug = true)
        {
            DateTime checkTime = DateTime.Now;


            // bDebug decides whether a refusal is logged and shown to the user with the seconds
            // left; with it false the method only returns the answer.
            if (bDebug)
            {
                PublicVar.oLoggerWorker.Print(
                    $"IsCoverAllowed: Symbol [{symbol}] checkTime [{checkTime.ToString()}] lastCoverTime [{_lastCoverAllTime.ToString()}] passed {(int)Math.Round(checkTime.Subtract(_lastCoverAllTime).TotalSeconds)} sec. Min time {_coverNotOftenSec} sec");
            }

            // The cover-all timestamp is checked before any symbol, so a recent cover-all blocks
            // single covers too.
            if (((int)(Math.Round(checkTime.Subtract(_lastCoverAllTime).TotalSeconds))) < _coverNotOftenSec)
            {
                if (bDebug)
                {
                    PublicVar.oLoggerWorker.Print(
                        $"IsCoverAllowed: checkTime.Subtract({_lastCoverAllTime}).TotalSeconds < {_coverNotOftenSec} Wait {_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(_lastCoverAllTime).TotalSeconds)} sec");
                    MetroMessageBox.Show(this,
                    $"{Environment.NewLine}Please try again after {(_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(_lastCoverAllTime).TotalSeconds))} seconds.",
                        "Very fast retry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FocusMe();
                }

                return false;
            }

            if (string.IsNullOrEmpty(symbol))// for CoverAllOpenPosition
            {
                // Any single recent symbol cover is enough to block a cover-all; the first one
                // found inside the window ends the search.
                foreach (DateTime coverTime in dicCoveredPosition.Values)
                {
                    if (((int)(Math.Round(checkTime.Subtract(coverTime).TotalSeconds))) < _coverNotOftenSec)
                    {
                        if (bDebug)
                        {
                            PublicVar.oLoggerWorker.Print(
                                $"IsCoverAllowed for CoverAllOpenPosition: checkTime.Subtract({coverTime.ToString()}).TotalSeconds < {_coverNotOftenSec} Wait {_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(coverTime).TotalSeconds)} sec");
                            MetroMessageBox.Show(this,
                                $"{Environment.NewLine}Please try again after {(_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(coverTime).TotalSeconds))} seconds.",
                                "Very fast retry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FocusMe();
                        }

                        return false;
                    }
                }
            }
            else if (dicCoveredPosition.TryGetValue(symbol, out DateTime coverTime))
            {
                if (((int)(Math.Round(checkTime.Subtract(coverTime).TotalSeconds))) < _coverNotOftenSec)
                {
                    if (bDebug)
                    {
                        PublicVar.oLoggerWorker.Print(
                            $"IsCoverAllowed for {symbol}: checkTime.Subtract({coverTime.ToString()}).TotalSeconds < {_coverNotOftenSec} Wait {_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(coverTime).TotalSeconds)} sec");
                        MetroMessageBox.Show(this,
                            $"{Environment.NewLine}Please try again after {(_coverNotOftenSec - (int)Math.Round(checkTime.Subtract(coverTime).TotalSeconds))} seconds.",
                            "Very fast retry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FocusMe();
                    }

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The flag is raised for the whole time the filter is applied and the grid is
        /// repositioned, and lowered at the end.
        /// </summary>
        private void SetDgvOrderRowFilter()
        {
            PublicVar.bdgvOrderInit = true;
            string filterStr;

            // With filled orders hidden, Canceled, Filled and Fired rows are all left out.
            // Otherwise only Fired rows and cancels with zero executed quantity are left out, so a
            // cancel with a partial fill still shows.
            if (this._bHideFilled)
            {
                filterStr =
                    $"Status <> '{Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Canceled)}' AND Status <> '{Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Filled)}' AND Status <> '{Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Fired)}'";
            }
            else
            {
                filterStr =
                    $"NOT (Status = '{Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Canceled)}' AND _ExeQty = 0) AND Status <> '{Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Fired)}'";
            }

            dtOrders.DefaultView.RowFilter = filterStr;

            PublicVar.oLoggerWorker.Print($"SetDgvOrderRowFilter: {filterStr}");

            // After filtering, the grid scrolls to its last row when it has any rows, and the
            // selection is cleared.
            if (dgvOrders.RowCount > 0)
                dgvOrders.FirstDisplayedScrollingRowIndex = dgvOrders.RowCount - 1;
            dgvOrders.ClearSelection();

            PublicVar.bdgvOrderInit = false;
        }

        /// <summary>
        /// Builds the three tables through the helpers, which take them by ref, then binds each
        /// grid and sets its columns. All grids are set to read-only for the user, with single
        /// full-row selection and filled column widths. Columns are styled after DataSource is set,
        /// because binding creates them.
        /// </summary>
        private void SetDataTablesAndBind2Grids()
        {
            MyFunctions.SetDataTablesOrders4Transfer(ref dtOrders);
            ClsDataTableHelper.SetDtPosition(ref dtPositions);
            ClsDataTableHelper.SetDtQuotes(ref dtQuotes);
            #region dgvQuotes

            DataGridView dgvQuotes = this.dgvQuotes;

            dgvQuotes.RowHeadersVisible = false;
            dgvQuotes.AllowUserToAddRows = false;
            dgvQuotes.AllowUserToDeleteRows = false;
            dgvQuotes.AllowUserToResizeRows = false;
            dgvQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvQuotes.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvQuotes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvQuotes.MultiSelect = false;
            dgvQuotes.DataSource = dtQuotes;
            // The template is only a source for the centred alignment value and is disposed once
            // the loop ends.
            DataGridViewCell cellTemplate = new DataGridViewTextBoxCell();
            cellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (object column in dgvQuotes.Columns)
            {
                DataGridViewColumn item = (DataGridViewColumn)column;
                item.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (item.CellTemplate is DataGridViewTextBoxCell)
                    // Mono's cells share their template's style, so the column style centres them.
                    item.DefaultCellStyle.Alignment = cellTemplate.Style.Alignment;
                // Only the Sym column sorts when its header is clicked; all other quote columns
                // stay in feed order.
                if (Operators.CompareString(item.HeaderText, "Sym", false) != 0)
                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                else
                    item.SortMode = DataGridViewColumnSortMode.Automatic;
                // Columns whose header starts with "_" are hidden. Each header needs at least one
                // character for Substring to succeed.
                if (Operators.CompareString(item.HeaderText.Substring(0, 1), "_", false) == 0)
                    item.Visible = false;
                if (Operators.CompareString(item.HeaderText, "Bid", false) == 0)
                {
                    item.DefaultCellStyle.BackColor = Color.Pink;
                    item.DefaultCellStyle.ForeColor = Color.Black;
                }

                if (Operators.CompareString(item.HeaderText, "Ask", false) == 0)
                {
                    item.DefaultCellStyle.BackColor = Color.LightGreen;
                    item.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
            cellTemplate.Dispose();
            dgvQuotes = null;

            #endregion dgvQuotes

            // Runs before the position column loop, which reads dicDtPosSettings to decide
            // visibility.
            Load_dicPosColumnSettings();
            #region dgvPositions

            DataGridView dgvPositions = this.dgvPositions;
            dgvPositions.RowHeadersVisible = false;
            dgvPositions.AllowUserToAddRows = false;
            dgvPositions.AllowUserToDeleteRows = false;
            dgvPositions.AllowUserToResizeRows = false;
            dgvPositions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPositions.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvPositions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPositions.MultiSelect = false;
            dgvPositions.DataSource = dtPositions;
            DataGridViewCell cellTemplatePos = new DataGridViewTextBoxCell();
            cellTemplatePos.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn item in dgvPositions.Columns)
            {
                item.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (item.CellTemplate is DataGridViewTextBoxCell)
                    // Mono's cells share their template's style, so the column style centres them.
                    item.DefaultCellStyle.Alignment = cellTemplatePos.Style.Alignment;
                string sColumnName = item.Name;
                // Programmatic sort mode means a header click does not sort by itself, so sorting
                // on these three columns has to be done in code.
                if (Operators.CompareString(sColumnName, "_SortPos", false) == 0 || Operators.CompareString(sColumnName, "Pos", false) == 0 || Operators.CompareString(sColumnName, "Sym", false) == 0)
                {
                    item.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                else
                {
                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Columns not starting with "_" take their visibility from dicDtPosSettings, keyed
                // by header text. Each such header needs an entry there.
                if (item.HeaderText.First() != '_')
                {
                    item.Visible = dicDtPosSettings[item.HeaderText];
                }
                else
                {
                    item.Visible = false;
                }
                // "#;(#);0" shows a position of -100 as "(100)" and zero as "0". The money columns
                // below use two decimals and the per-share ones three.
                if (Operators.CompareString(item.Name, "Pos", false) == 0)
                    item.DefaultCellStyle.Format = "#;(#);0";
                if (Operators.CompareString(item.Name, "PosAvgPrc", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$Unreal", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$Real", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$RealNet", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$GPL", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$ShGPL", false) == 0)
                    item.DefaultCellStyle.Format = "0.000;(0.000);0";
                if (Operators.CompareString(item.Name, "$NPL", false) == 0)
                    item.DefaultCellStyle.Format = "0.00;(0.00);0";
                if (Operators.CompareString(item.Name, "$ShNPL", false) == 0)
                    item.DefaultCellStyle.Format = "0.000;(0.000);0";

            }
            cellTemplatePos.Dispose();
            dgvPositions = null;

            #endregion dgvPositions

            #region dgvOrders

            DataGridView dgvOrders = this.dgvOrders;
            dgvOrders.RowHeadersVisible = false;
            dgvOrders.AllowUserToAddRows = false;
            dgvOrders.AllowUserToDeleteRows = false;
            dgvOrders.AllowUserToResizeRows = false;
            dgvOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOrders.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOrders.MultiSelect = false;
            dgvOrders.DataSource = dtOrders;
            DataGridViewCell cellTemplateOrd = new DataGridViewTextBoxCell();
            cellTemplateOrd.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (var clmn in dgvOrders.Columns)
            {
                DataGridViewColumn column = (DataGridViewColumn)clmn;
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (column.CellTemplate is DataGridViewTextBoxCell)
                    // Mono's cells share their template's style, so the column style centres them.
                    column.DefaultCellStyle.Alignment = cellTemplateOrd.Style.Alignment;
                // Unlike the other two grids, every order column sorts automatically when its
                // header is clicked.
                column.SortMode = DataGridViewColumnSortMode.Automatic;
                // Columns whose header starts with "_" and the PriceType column are hidden in the
                // orders grid.
                if (Operators.CompareString(column.HeaderText.Substring(0, 1), "_", false) == 0)
                    column.Visible = false;
                if (Operators.CompareString(column.HeaderText, "PriceType", false) == 0)
                    column.Visible = false;
            }
            cellTemplateOrd.Dispose();
            dgvOrders = null;

            #endregion
        }


    }
}
