/*
 * Rebuilds the order and position grids from a serialized order table and keeps the per-symbol
 * position math in step with it. AdaptIncomeDtOrders drives the full refresh: it loads the orders
 * and folds each executed order into PublicVar.dicOrderSummary through
 * Update_dicOrderSummaryByOrdRow, which also creates one dtPositions row per symbol. It then
 * writes position, average price and P&L into those rows and resubscribes quotes. CalcPosAvgPrice
 * must run before Recalc_PL_inRow_dtPositions, because it writes the Exe Qty and _TotalQty cells
 * that the P&L reads. The quote grid's symbol cells are coloured by membership in
 * PublicVar.hsShortable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PublicClassLibrary;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RT
{
	public partial class frmClient
	{
		/// <summary>
		/// Replaces all order and position data with the table decoded from bytes. It returns true
		/// once dtOrders is non-null after decoding. The selected order id and position symbol are
		/// captured before the tables are cleared, so the same rows can be found again after
		/// rebuilding.
		/// </summary>
		private bool AdaptIncomeDtOrders(ref byte[] bytes)
		{

			// The summary starts empty on each refresh; otherwise the loop below would add every
			// executed order on top of the old totals.
			PublicVar.dicOrderSummary.Clear();

			string sCurrentPos = string.Empty;
			if (dgvPositions.SelectedRows.Count > 0)
				sCurrentPos = Conversions.ToString(dgvPositions.SelectedRows[0].Cells["Sym"].Value);
			// Positions are not decoded from bytes; their rows are recreated one per symbol as
			// executed orders are folded into the summary.
			dtPositions.Clear();
			string sCurrentOrd = string.Empty;
			if (dgvOrders.SelectedRows.Count > 0)
				sCurrentOrd = Conversions.ToString(dgvOrders.SelectedRows[0].Cells["_ClOrderId"].Value);
			dtOrders.Clear();

			ClsDataTableHelper.dt_DeserializationByteArray(ref dtOrders, ref bytes);

			PublicVar.bdgvOrderInit = true;
			SetDgvOrderRowFilter();
			dgvOrders.DataSource = dtOrders;
			dgvOrders.ClearSelection();
			// FndDtRowPkAndSelectBoundDgvRow takes the grid by ref, so a local is passed and then
			// written back to the field.
			DataGridView dgvTmp = dgvOrders;
			ClsDataTableHelper.FndDtRowPkAndSelectBoundDgvRow(ref dgvTmp, ref dtOrders, sCurrentOrd);
			dgvOrders = dgvTmp;
			PublicVar.bdgvOrderInit = false;

			if (dtOrders != null)
			{
				if (dtOrders.Rows.Count > 0)
				{
					// Rows with a zero executed quantity are skipped inside the callee and create
					// no position row.
					foreach (DataRow OrdRow in dtOrders.Rows)
					{
						DataRow tmpOrdRow = OrdRow;
						Update_dicOrderSummaryByOrdRow(ref tmpOrdRow);
					}
					Repaint_dgvOrdersRow();
					// This must follow the loop, because it reads the finished per-symbol totals
					// and writes them into the position rows.
					Uptade_AllRows_In_dtPositionBy_dicOrderSummary();
					PublicVar.bdgvPosInit = true;
					dgvPositions.DataSource = dtPositions;
					dgvPositions.ClearSelection();
					try
					{
						if (dgvOrders.RowCount > 0)
						{
							// The grid only scrolls to the last row when it is taller than
							// 5 pixels. Setting the first displayed row can throw, which
							// is why this sits in its own try.
							if (dgvOrders.Size.Height > 5)
								dgvOrders.FirstDisplayedScrollingRowIndex = dgvOrders.RowCount - 1;
						}
					}
					catch (Exception ex)
					{
						PublicVar.oLoggerWorker.Print("AdaptIncomeDtOrders: Error has occured - " + ex.Message);
					}
					dgvTmp = dgvPositions;
					ClsDataTableHelper.FndDtRowPkAndSelectBoundDgvRow(ref dgvTmp, ref dtPositions, sCurrentPos);
					dgvPositions = dgvTmp;
					// Joining the current thread cannot complete, so this just blocks for the 20
					// ms timeout while bdgvPosInit is still raised.
					System.Threading.Thread.CurrentThread.Join(TimeSpan.FromMilliseconds(20d));
					PublicVar.bdgvPosInit = false;
				}

				// Totals and quote subscriptions are refreshed even when the decoded table has no
				// rows.
				CountTotalPL();
				ResubscribeQuotes();
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Copies each symbol's final totals into its position row. For every symbol it writes the
		/// open position, the average price, the executed balance cost and $GPL, in that order,
		/// since the P&amp;L reads the cells written before it.
		/// </summary>
		private void Uptade_AllRows_In_dtPositionBy_dicOrderSummary()
		{
			foreach (var summary in PublicVar.dicOrderSummary)
			{
				var PosRow = summary.Value.PosRow;
				PosRow["Pos"] = summary.Value.nPosOpn;
				var SOD = summary.Value;
				PosRow["PosAvgPrc"] = CalcPosAvgPrice(summary.Key, ref SOD);
				PosRow["_BalanceCostExecuted"] = summary.Value.dBalanceCostExe;
				PosRow["$GPL"] = Recalc_PL_inRow_dtPositions(ref PosRow, true);
				var tikerFormat = Sti2IqFeedTikerFormat(summary.Key);

				// An open position with no quote entry gets a null placeholder. ResubscribeQuotes
				// then subscribes it, and while the entry stays null, P&L values the position at
				// its average price.
				if (!(dicQuotesRows.ContainsKey(tikerFormat)) && summary.Value.nPosOpn != 0)
					dicQuotesRows[tikerFormat] = null;
			}

		}

		private void ResubscribeQuotes()
		{

			if (client.isClientRunning())
			{
				string[] aryTmp;
				// The keys are copied first, so the loop does not enumerate the dictionary itself
				// while subscriptions run.
				aryTmp = dicQuotesRows.Keys.ToArray();

				for (int i = 0, loopTo = aryTmp.Length - 1; i <= loopTo; i++)
				{
					var instrumentFormat = aryTmp[i];
					SubscribeQuote(instrumentFormat);
					// Blocks 20 ms between subscriptions, so a refresh with N tickers stalls the
					// calling thread for about N × 20 ms.
					System.Threading.Thread.CurrentThread.Join(TimeSpan.FromMilliseconds(20d));
				}
			}
		}

		/// <summary>
		/// Adds one order row's executed quantity and cost to its symbol's summary. It returns
		/// false, changing nothing, when _ExeQty is 0. With bRecalcData set, OldOrdData must hold
		/// the order's previous executed quantity and cost: these are subtracted first so an
		/// updated order replaces its earlier contribution, and the position row is recalculated at
		/// once.
		/// </summary>
		private bool Update_dicOrderSummaryByOrdRow(ref DataRow OrdRow, bool bRecalcData = false, clOldOrderData OldOrdData = default)
		{
			int exeQty = Conversions.ToInteger(OrdRow["_ExeQty"]);
			// An id ending in '>' is counted in iTotalBot/iTotalSold and the cost totals but left
			// out of the executed-only counts iTotalExeBot/iTotalExeSold.
			bool bOldOrder = OrdRow["_ClOrderId"].ToString().EndsWith(">");

			if (exeQty != 0)
			{
				string sSymbol = Conversions.ToString(OrdRow["Symbol"]);
				PublicVar.ClsClOrderData SumObj;

				// The first executed order of a symbol creates both its summary entry and its
				// dtPositions row. The row is shared by reference, so later writes to
				// SumObj.PosRow change the table row.
				if (!(PublicVar.dicOrderSummary.TryGetValue(sSymbol, out SumObj)))
				{
					SumObj = new PublicVar.ClsClOrderData();
					SumObj.PosRow = dtPositions.NewRow();
					SumObj.PosRow["Sym"] = sSymbol;

					// Adding the first row to an empty table is wrapped in bdgvPosInit and
					// followed by ClearSelection, so the new row is not left selected.
					if (dtPositions.Rows.Count > 0)
						dtPositions.Rows.Add(SumObj.PosRow);
					else
					{
						PublicVar.bdgvPosInit = true;
						dtPositions.Rows.Add(SumObj.PosRow);
						dgvPositions.ClearSelection();
						PublicVar.bdgvPosInit = false;
					}

					PublicVar.dicOrderSummary.Add(sSymbol, SumObj);
				}

				var oPosRow = SumObj;

				// Side codes other than B, S and T change no totals, but the summary and row above
				// are still created and true is returned.
				switch (Conversions.ToString(OrdRow["Side"]))
				{
					case "B":
						{
							// Example: an order earlier executed 100 for 1000 now reports 150 for
							// 1500. 100 and 1000 are removed, then 150 and 1500 added, a net
							// change of +50 shares and +500 cost.
							if (bRecalcData)
							{
								oPosRow.iTotalBot -= OldOrdData.iExeQtty;
								if (!bOldOrder)
									oPosRow.iTotalExeBot -= OldOrdData.iExeQtty;
								oPosRow.dTotalBot = oPosRow.dTotalBot - OldOrdData.dExeCost;
							}

							oPosRow.iTotalBot += exeQty;
							if (!bOldOrder)
								oPosRow.iTotalExeBot += exeQty;
							oPosRow.dTotalBot = Conversions.ToDouble(Operators.AddObject(oPosRow.dTotalBot, OrdRow["_ExeCost"]));
							break;
						}

					case "S":
					case "T":
						{
							if (bRecalcData)
							{
								oPosRow.iTotalSold -= OldOrdData.iExeQtty;
								if (!bOldOrder)
									oPosRow.iTotalExeSold -= OldOrdData.iExeQtty;
								oPosRow.dTotalSold = oPosRow.dTotalSold - OldOrdData.dExeCost;
							}

							oPosRow.iTotalSold += exeQty;
							if (!bOldOrder)
								oPosRow.iTotalExeSold += exeQty;
							oPosRow.dTotalSold = Conversions.ToDouble(Operators.AddObject(oPosRow.dTotalSold, OrdRow["_ExeCost"]));
							break;
						}
				}

				// During a full refresh this is skipped;
				// Uptade_AllRows_In_dtPositionBy_dicOrderSummary writes the rows once all orders
				// are summed.
				if (bRecalcData)
				{
					// A row that enters the Hide Closed view, or moves in a sort, shifts the grid's
					// current row, which Mono then selects: bdgvPosInit keeps that selection from
					// loading the ticket, and a selection the user did not make is cleared.
					bool bNoPosSelected = dgvPositions.SelectedRows.Count == 0;
					PublicVar.bdgvPosInit = true;
					DataRow oPos = oPosRow.PosRow;
					oPos["Pos"] = SumObj.nPosOpn;
					oPos["PosAvgPrc"] = CalcPosAvgPrice(sSymbol, ref SumObj);
					oPos["_BalanceCostExecuted"] = SumObj.dBalanceCostExe;
					oPos["$GPL"] = Recalc_PL_inRow_dtPositions(ref SumObj.PosRow, true);
					if (bNoPosSelected)
						dgvPositions.ClearSelection();
					PublicVar.bdgvPosInit = false;
				}

				oPosRow = null;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns the average price of the shares still open, counting only the most recent fills
		/// on the position's side: buys for a long, S or T sells for a short. It returns 0 when the
		/// position is flat. It always writes Exe Qty and _TotalQty into the position row.
		/// </summary>
		private double CalcPosAvgPrice(string Symbol, ref PublicVar.ClsClOrderData SOD)
		{
			double dPosAvgPrc = 0d;
			if (SOD.nPosOpn != 0)
			{
				int nPosOpnPos = Math.Abs(SOD.nPosOpn);
				int nPosOpnAvg = 0;
				double dOpnPriceAvg = 0d;
				string SortForPosCalc = "Time ASC";
				// Single quotes are doubled so a symbol containing one still forms a valid
				// DataTable filter literal.
				string sFilterSymbol = (Symbol ?? string.Empty).Replace("'", "''");
				string FilterPos = string.Format("Symbol = '{0}' AND _ExeQty <> 0 AND Side = 'B'", sFilterSymbol);
				string FilterNeg = string.Format("Symbol = '{0}' AND _ExeQty <> 0 AND (Side = 'S' OR SIDE = 'T')", sFilterSymbol);
				string Filter;

				if (SOD.nPosOpn > 0)
					Filter = FilterPos;
				else
					Filter = FilterNeg;
				DataRow[] arrOrders = dtOrders.Select(Filter, SortForPosCalc);
				int idxOrd = 0;

				// Rows are sorted oldest first, so walking from the upper bound visits the newest
				// fill first.
				for (int i = arrOrders.GetUpperBound(0); i >= 0; i += -1)
				{
					var OrdRow = arrOrders[i];

					if (Operators.ConditionalCompareObjectNotEqual(OrdRow["_ExeQty"], 0, false))
					{
						idxOrd += 1;
						int tmpPosOpnAvg = Conversions.ToInteger(Operators.AddObject(nPosOpnAvg, OrdRow["_ExeQty"]));

						// Example: long 150; fills oldest 100 for 1000 and newest 100 for 1200.
						// The newest gives 100 shares and 1200. The next would reach 200 > 150, so
						// only 50 shares at 10 are added: 1700 / 150 ≈ 11.33.
						if (tmpPosOpnAvg > nPosOpnPos)
						{
							int iPosDifference = nPosOpnPos - nPosOpnAvg;
							double dPriceAvg = Conversions.ToDouble(Operators.DivideObject(OrdRow["_ExeCost"], OrdRow["_ExeQty"]));
							nPosOpnAvg = nPosOpnPos;
							dOpnPriceAvg = dOpnPriceAvg + dPriceAvg * iPosDifference;
							break;
						}
						else if (tmpPosOpnAvg == nPosOpnPos)
						{
							nPosOpnAvg = tmpPosOpnAvg;
							dOpnPriceAvg = Conversions.ToDouble(Operators.AddObject(dOpnPriceAvg, OrdRow["_ExeCost"]));
							break;
						}
						else
						{
							nPosOpnAvg = tmpPosOpnAvg;
							dOpnPriceAvg = Conversions.ToDouble(Operators.AddObject(dOpnPriceAvg, OrdRow["_ExeCost"]));
						}
					}

					OrdRow = null;
				}

				// If no rows match the filter, this is 0 / 0 on doubles, which gives NaN rather
				// than an exception.
				dPosAvgPrc = dOpnPriceAvg / nPosOpnAvg;
				PublicVar.oLoggerWorker.Print(string.Format("CalcPosAvgPrice: FINAL ({0} orders): dPosAvgPrc={1} nPosOpnAvg={2} dOpnPriceAvg = {3}", idxOrd, dPosAvgPrc, nPosOpnAvg, dOpnPriceAvg));
			}

			SOD.PosRow["Exe Qty"] = SOD.nPosExeQty;
			SOD.PosRow["_TotalQty"] = SOD.nPosTotalQty;
			return dPosAvgPrc;
		}

		/// <summary>
		/// Colours the order grid's Symbol cells by order type, side and status, and shows the
		/// count of pending orders in lblOpenOrdersQtty. With bRecalcUsrRestrict true, it also
		/// rebuilds the per-symbol limit/stop quantities held in PublicVar.UsrRestrict.
		/// </summary>
		private void Repaint_dgvOrdersRow([Optional, DefaultParameterValue(true)] object bRecalcUsrRestrict)
		{
			int QttyPending = 0;
			List<string> lstMOCSymbol = new List<string>();
			// The restriction totals are cleared before the loop re-adds every pending limit or
			// stop order, so the result matches the grid exactly.
			if (Conversions.ToBoolean(bRecalcUsrRestrict))
				PublicVar.UsrRestrict.ClearDicLmtStpBySymbol();

			foreach (DataGridViewRow dgvOrdersRow in dgvOrders.Rows)
			{
				System.Diagnostics.Debug.Print(string.Format("Repaint_dgvOrdersRow: Sym=[{0}] PriceType=[{1}] Status=[{2}]", dgvOrdersRow.Cells["Symbol"].Value, dgvOrdersRow.Cells["PriceType"].Value, dgvOrdersRow.Cells["Status"].Value));

				if (!string.IsNullOrEmpty(Conversions.ToString(dgvOrdersRow.Cells["PriceType"].Value)))
				{
					object priceType = dgvOrdersRow.Cells["PriceType"].Value;

					if (Operators.ConditionalCompareObjectEqual(priceType, PublicClassLibrary.GeneralClasses.enmOrderPriceTypes.LIMIT, false)
						|| Operators.ConditionalCompareObjectEqual(priceType, PublicClassLibrary.GeneralClasses.enmOrderPriceTypes.STOP, false)
						|| Operators.ConditionalCompareObjectEqual(priceType, PublicClassLibrary.GeneralClasses.enmOrderPriceTypes.STOP_LIMIT, false)
						|| Operators.ConditionalCompareObjectEqual(priceType, PublicClassLibrary.GeneralClasses.enmOrderPriceTypes.STOP_LIMIT_SMART, false))
					{
						object status = dgvOrdersRow.Cells["Status"].Value;

						// Status cells hold the enum member's name as text, so they are compared
						// against Enum.GetName rather than the enum value.
						if (Operators.ConditionalCompareObjectEqual(status, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.New), false)
							|| Operators.ConditionalCompareObjectEqual(status, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.PartiallyFilled), false)
							|| Operators.ConditionalCompareObjectEqual(status, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.Replaced), false))
						{
							// The leaves quantity, not the original size, is what counts toward
							// the buy or sell restriction; T orders count as sells.
							int OrdQtty = Conversions.ToInteger(dgvOrdersRow.Cells["LvsQty"].Value);
							string sSymbol = Conversions.ToString(dgvOrdersRow.Cells["Symbol"].Value);
							if (Operators.ConditionalCompareObjectEqual(dgvOrdersRow.Cells["Side"].Value, "B", false))
							{
								dgvOrdersRow.Cells["Symbol"].Style.BackColor = Color.LimeGreen;
								if (Conversions.ToBoolean(bRecalcUsrRestrict))
									PublicVar.UsrRestrict.AddDicLmtStpBySymbolBuy(sSymbol, OrdQtty);
							}
							else if (Operators.ConditionalCompareObjectEqual(dgvOrdersRow.Cells["Side"].Value, "S", false))
							{
								dgvOrdersRow.Cells["Symbol"].Style.BackColor = Color.Red;
								if (Conversions.ToBoolean(bRecalcUsrRestrict))
									PublicVar.UsrRestrict.AddDicLmtStpBySymbolSell(sSymbol, OrdQtty);
							}
							else if (Operators.ConditionalCompareObjectEqual(dgvOrdersRow.Cells["Side"].Value, "T", false))
							{
								dgvOrdersRow.Cells["Symbol"].Style.BackColor = Color.DeepPink;
								if (Conversions.ToBoolean(bRecalcUsrRestrict))
									PublicVar.UsrRestrict.AddDicLmtStpBySymbolSell(sSymbol, OrdQtty);
							}
							else
								dgvOrdersRow.Cells["Symbol"].Style.BackColor = Color.Yellow;

							QttyPending += 1;
						}
						else
						{
							// A limit or stop order that is no longer pending takes the Side
							// cell's back colour, undoing any earlier pending highlight.
							dgvOrdersRow.Cells["Symbol"].Style.BackColor = dgvOrdersRow.Cells["Side"].Style.BackColor;
						}
					}
					else if (Operators.ConditionalCompareObjectEqual(priceType, PublicClassLibrary.GeneralClasses.enmOrderPriceTypes.MARKET_CLO, false))
					{
						var Symbol = Conversions.ToString(dgvOrdersRow.Cells["Symbol"].Value);
						object status = dgvOrdersRow.Cells["Status"].Value;

						if (Operators.ConditionalCompareObjectEqual(status, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.New), false)
							|| Operators.ConditionalCompareObjectEqual(status, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.PartiallyFilled), false))
						{
							dgvOrdersRow.Cells["Symbol"].Style.BackColor = MocColor;
							if (!lstMOCSymbol.Contains(Symbol))
								lstMOCSymbol.Add(Symbol);
							QttyPending += 1;
						}
						else
						{
							dgvOrdersRow.Cells["Symbol"].Style.BackColor = dgvOrdersRow.Cells["Side"].Style.BackColor;
						}
					}
					else
					{
						// For other price types, the whole row's text turns red while the status
						// is New and returns to the default colour otherwise.
						Color tmpCOLOR;

						if (Operators.ConditionalCompareObjectEqual(dgvOrdersRow.Cells["Status"].Value, Enum.GetName(typeof(PublicClassLibrary.GeneralClasses.STIOrderStatus), PublicClassLibrary.GeneralClasses.STIOrderStatus.New), false))
							tmpCOLOR = Color.Red;
						else
							tmpCOLOR = defaultCellFontColor;

						if (dgvOrdersRow.Cells[0].Style.ForeColor != tmpCOLOR)
						{
							int loopTo = dgvOrdersRow.Cells.Count - 1;

							for (int i = 0; i <= loopTo; i++)
								dgvOrdersRow.Cells[i].Style.ForeColor = tmpCOLOR;
						}
					}
				}
			}

			lblOpenOrdersQtty.Text = Conversions.ToString(QttyPending);
		}

		/// <summary>
		/// Recolours every quote row's symbol: light green if it is in PublicVar.hsShortable,
		/// otherwise the grid's default fore colour.
		/// </summary>
		private void MarkShortableSymbols()
		{
			var dColor = dgvQuotes.DefaultCellStyle.ForeColor;

			foreach (DataGridViewRow row in dgvQuotes.Rows)
			{
				var sym = row.Cells["Sym"];
				sym.Style.ForeColor = PublicVar.hsShortable.Contains(Conversions.ToString(sym.Value)) ? Color.LightGreen : dColor;
			}
		}

		/// <summary>
		/// Applies the same shortable colouring to only the rows just added, from e.RowIndex
		/// through e.RowIndex + e.RowCount - 1.
		/// </summary>
		private void dgvQuotes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			var dColor = dgvQuotes.DefaultCellStyle.ForeColor;
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
			{
				var sym = dgvQuotes.Rows[i].Cells["Sym"];
				sym.Style.ForeColor = PublicVar.hsShortable.Contains(Conversions.ToString(sym.Value)) ? Color.LightGreen : dColor;
			}
		}

		/// <summary>
		/// Recomputes the market value and P&amp;L cells of one position row from its Pos,
		/// PosAvgPrc, _BalanceCostExecuted, Exe Qty and _TotalQty cells, and returns the gross
		/// P&amp;L that callers store in $GPL.
		/// </summary>
		private double Recalc_PL_inRow_dtPositions(ref DataRow dtRow, bool bPositionChange)
		{
			int intPosition = Conversions.ToInteger(dtRow["Pos"]);
			string Sym = Conversions.ToString(dtRow["Sym"]);
			double dPos = 0d;

			if (bPositionChange)
				dtRow["_SortPos"] = intPosition == 0 ? zeroPosSort : intPosition;
			string tikerFormat = Sti2IqFeedTikerFormat(Sym);
			if (dicQuotesRows.TryGetValue(tikerFormat, out var QuoteRow))
			{
				if (QuoteRow != null)
				{
					// A short is valued at the Ask and a long at the Bid. A price of 0 or less
					// falls back to the average price. Example: long 100, average 10, bid 10.50
					// gives a value of 1050 and $Unreal of 50.
					if (intPosition < 0)
					{
						double dAsk = Conversions.ToDouble(QuoteRow["Ask"]);
						dPos = Conversions.ToDouble(Interaction.IIf(dAsk > 0d, intPosition * dAsk, Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"])));
					}
					else if (intPosition != 0)
					{
						double dBid = Conversions.ToDouble(QuoteRow["Bid"]);
						dPos = Conversions.ToDouble(Interaction.IIf(dBid > 0d, intPosition * dBid, Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"])));
					}

					dtRow["Last"] = QuoteRow["Last"];
				}
				else
					dPos = Conversions.ToDouble(Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"]));
			}
			else
				dPos = Conversions.ToDouble(Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"]));
			// PL FROM CURRENT QUOTE
			dtRow["$Unreal"] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.SubtractObject(dPos, Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"])), 2 }, null, null, null));
			// $Real adds the open shares back at their average price to the executed balance cost.
			// $RealNet then subtracts _fee per executed share, e.g. 0.005 × 200 = 1.00.
			dtRow["$Real"] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.AddObject(dtRow["_BalanceCostExecuted"], Operators.MultiplyObject(intPosition, dtRow["PosAvgPrc"])), 2 }, null, null, null));
			dtRow["$RealNet"] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.SubtractObject(dtRow["$Real"], Operators.MultiplyObject(PublicVar._fee, dtRow["Exe Qty"])), 2 }, null, null, null));
			double gPL, nPL;

			// PL ON EXE DIRECTION FROM SPR
			gPL = Conversions.ToDouble(NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.AddObject(dtRow["_BalanceCostExecuted"], dPos), 2 }, null, null, null));
			nPL = Conversions.ToDouble(NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.SubtractObject(gPL, Operators.MultiplyObject(PublicVar._fee, dtRow["Exe Qty"])), 2 }, null, null, null));
			// Per-share values divide by |_TotalQty| and round to three places; they are 0 when
			// _TotalQty is 0.
			dtRow["$ShGPL"] = RuntimeHelpers.GetObjectValue(Interaction.IIf(Operators.ConditionalCompareObjectNotEqual(dtRow["_TotalQty"], 0, false), NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.DivideObject(gPL, NewLateBinding.LateGet(null, typeof(Math), "Abs", new object[] { dtRow["_TotalQty"] }, null, null, null)), 3 }, null, null, null), 0));
			dtRow["$NPL"] = nPL;
			dtRow["$ShNPL"] = RuntimeHelpers.GetObjectValue(Interaction.IIf(Operators.ConditionalCompareObjectNotEqual(dtRow["_TotalQty"], 0, false), NewLateBinding.LateGet(null, typeof(Math), "Round", new object[] { Operators.DivideObject(nPL, NewLateBinding.LateGet(null, typeof(Math), "Abs", new object[] { dtRow["_TotalQty"] }, null, null, null)), 3 }, null, null, null), 0));
			return gPL;

		}

		/// <summary>
		/// Chooses a P&amp;L text colour: green above zero, grey at zero, and below zero pink for
		/// totals or orange-red for single rows.
		/// </summary>
		private Color GetForeColor(double value, bool bTotal = false)
		{

			if (value > 0d)
				return Color.Chartreuse;
			else if (value < 0d)
				return bTotal ? Color.LightPink : Color.OrangeRed;
			else
				return Color.LightGray;

		}
	}
}
