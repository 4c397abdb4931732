/*
 * Turns each callback block from the server connection into form updates. HandleCallbackThreadUI
 * switches on the channel byte and handles tab-separated text, zipped or plain BinaryFormatter
 * quote dictionaries, order updates, account limits, shortable lists and daily statistics. Quote
 * blocks add or refresh rows in dtQuotes through dicQuotesRows, a symbol-to-row map whose null
 * values mark symbols still waiting for their first quote, and then recompute P&L for the matching
 * dtPositions rows. Order blocks go through ProcessIncomeOrderInfo, which keeps only orders whose
 * ClOrderId starts with this machine's id and follows server-side replacements before buying power
 * is recomputed. Server, status and error blocks write to rtb_inMsg, lblStatus or the connection
 * state.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using PublicClassLibrary;
using static PublicClassLibrary.GeneralClasses;
using RT.My.Resources;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    public partial class frmClient : MetroForm
    {
        /// <summary>
        /// Player shared by every fill notification in ProcessIncomeOrderInfo; each sound is
        /// started in Background mode, so the order update goes on without waiting for playback to
        /// end.
        /// </summary>
        private readonly Microsoft.VisualBasic.Devices.Audio _audio = new Microsoft.VisualBasic.Devices.Audio();

        /// <summary>
        /// Restricts deserialization of incoming quotes to the expected dictionary types
        /// </summary>
        private sealed class IncomeQuotesBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves each type named in the stream with Type.GetType and returns it only if it
            /// is one of the quote dictionary's own types: the dictionary, its KeyValuePair entry
            /// and entry array, string, double[], or a string equality comparer from the core
            /// library (the dictionary's comparer). Any other name, or a name that does not
            /// resolve, throws SerializationException, which the quote case catches and logs before
            /// skipping the whole block.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t != null && (t == typeof(Dictionary<string, double[]>)
                    || t == typeof(KeyValuePair<string, double[]>)
                    || t == typeof(KeyValuePair<string, double[]>[])
                    || t == typeof(string)
                    || t == typeof(double[])
                    || (t.Assembly == typeof(object).Assembly && typeof(IEqualityComparer<string>).IsAssignableFrom(t))))
                {
                    return t;
                }
                throw new SerializationException(string.Format("Unexpected type in quotes data: {0}", typeName));
            }
        }

        private void HandleCallbackThreadUI(byte[] bytes, byte dataChannel)
        {
            // Channels from 0xFB upward skip the switch; of those, only ErcException is handled,
            // and every other channel in that range is dropped without logging.
            if (dataChannel < 0xFB)
            {
                switch (dataChannel)
                {
                    // legacy
                    case (byte)PublicVar.eClientBlockId.Id_Channel.QLastBidAsk:
                        {
                            // The block is UTF text holding exactly five tab-separated fields:
                            // symbol, Last, Bid, Ask and Chg, and the four numbers are parsed into
                            // the InPair value in that order. Any other field count is only
                            // logged.
                            var sArrReceivedQuoteLv1 = Utilities.BytesToString(bytes).Split('\t');
                            if (sArrReceivedQuoteLv1.Length == 5)
                            {
                                // Props
                                string symKey = sArrReceivedQuoteLv1[0];
                                var oIn_servQueue = new InPair
                                {
                                    Key = symKey,
                                    Value = new[] { PublicVar.txtEnCult2double(sArrReceivedQuoteLv1[1]), PublicVar.txtEnCult2double(sArrReceivedQuoteLv1[2]), PublicVar.txtEnCult2double(sArrReceivedQuoteLv1[3]), PublicVar.txtEnCult2double(sArrReceivedQuoteLv1[4]) }
                                };

                                // Add or update the row
                                DataRow dr = null;
                                // A symbol that is not a key in dicQuotesRows is ignored, so
                                // quotes arrive only for symbols the form has already registered;
                                // a key whose value is null is registered but has no row yet.
                                if (dicQuotesRows.TryGetValue(symKey, out dr))
                                {
                                    if (dr is null)
                                    {
                                        // инициализируем и вставляем новую строку
                                        {
                                            dr = dtQuotes.NewRow();
                                            var withBlock = dr;
                                            withBlock["Sym"] = oIn_servQueue.Key;
                                            withBlock["Last"] = oIn_servQueue.Value[0];
                                            withBlock["Bid"] = oIn_servQueue.Value[1];
                                            withBlock["Ask"] = oIn_servQueue.Value[2];
                                            withBlock["Chg"] = oIn_servQueue.Value[3];
                                            // The previous close is derived as Last minus Chg, and
                                            // Chg% is the percent move from it, rounded to 2
                                            // decimals with midpoint away from zero through a
                                            // late-bound Math.Round. Example: Last 10, Chg 0.5
                                            // gives close 9.5, 100*10/9.5-100 = 5.263…, stored as
                                            // 5.26.
                                            var pastClose = Conversion.Val(withBlock["Last"]) - Conversion.Val(withBlock["Chg"]);
                                            withBlock["Chg%"] = NewLateBinding.LateGet(null, typeof(System.Math), "Round", new object[] { 100d * Conversion.Val(withBlock["Last"]) / pastClose - 100, 2, MidpointRounding.AwayFromZero }, null, null, null);
                                        }
                                        // KEEP ROW POINTER
                                        dicQuotesRows[symKey] = dr;

                                        // Add ROW TO dtQuotes
                                        if (dtQuotes.Rows.Count == 0)
                                            PublicVar.bdgvQtInit = true;

                                        // добавляем
                                        dtQuotes.Rows.Add(dr);
                                        // Mono raises no RowsAdded for a bound row, and a cell's
                                        // style stays with the row's place, not its symbol.
                                        MarkShortableSymbols();
                                        // Count 1 means the Add above put the first row into an
                                        // empty table; its automatic selection is cleared and the
                                        // bdgvQtInit flag raised before the Add is lowered again.
                                        if (dtQuotes.Rows.Count == 1)
                                        {
                                            dgvQuotes.ClearSelection();
                                            PublicVar.bdgvQtInit = false;
                                        }

                                        // switchSymbolQuotesWait holds a symbol whose first quote
                                        // should select its grid row; once that row exists the
                                        // wait is cleared so later quotes do not reselect it.
                                        tbSymbol.Text = string.Empty;
                                        if (switchSymbolQuotesWait.Equals(symKey))
                                        {
                                            switchSymbolQuotesWait = "";
                                            // ищем строку в гриде, которую привязали к нашей строчке
                                            var dgv = dgvQuotes;
                                            // The helper takes the grid and row by ref, so the
                                            // grid goes through a local and is written back to the
                                            // field afterwards.
                                            var drg_cur = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgv, ref dr);
                                            dgvQuotes = dgv;
                                            // выделяем эту строку, если есть
                                            // (Mono keeps other rows selected: the old selection goes first)
                                            if (drg_cur is object)
                                            {
                                                dgvQuotes.ClearSelection();
                                                drg_cur.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // обновление значений строки:
                                        var loDataRow = dr;

                                        // On an update, a Last, Bid or Ask of zero or below keeps
                                        // the previous price in the row, while Chg below is always
                                        // overwritten, so Chg% is recomputed from the kept Last
                                        // and the new Chg.
                                        if (oIn_servQueue.Value[0] > 0d)
                                        {
                                            // Price Last
                                            loDataRow["Last"] = oIn_servQueue.Value[0];
                                        }

                                        if (oIn_servQueue.Value[1] > 0d)
                                        {
                                            // Price Bid
                                            loDataRow["Bid"] = oIn_servQueue.Value[1];
                                        }

                                        if (oIn_servQueue.Value[2] > 0d)
                                        {
                                            // Price Ask
                                            loDataRow["Ask"] = oIn_servQueue.Value[2];
                                        }

                                        // Change: negative, or 0 back at the close, as the zipped path takes it
                                        loDataRow["Chg"] = oIn_servQueue.Value[3];

                                        var pastClose1 = Conversion.Val(loDataRow["Last"]) - Conversion.Val(loDataRow["Chg"]);
                                        loDataRow["Chg%"] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(System.Math), "Round", new object[] { 100d * Conversion.Val(loDataRow["Last"]) / pastClose1 - 100, 2, MidpointRounding.AwayFromZero }, null, null, null));
                                    }

                                    // пересчет витал такой то
                                    var rpos_row = dtPositions.Rows.Find(IqFeed2StiTikerFormat(symKey));
                                    // Positions are keyed by the symbol after
                                    // IqFeed2StiTikerFormat conversion; a symbol with no open
                                    // position skips both the row P&L and the total P&L
                                    // recalculation.
                                    if (rpos_row is object)
                                    {
                                        rpos_row["$GPL"] = Recalc_PL_inRow_dtPositions(ref rpos_row, false);
                                        // пересчитываем интегральный P&L
                                        CountTotalPL();
                                    }
                                }
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print("UpdateUI: Id_Channel.QLastBidAsk: размер данных НЕВЕРЕН");
                            }

                            break;
                        }
                    // zipped with DeflateStream
                    case (byte)PublicVar.eClientBlockId.Id_Channel.ssQuote:
                    // Both channels carry a BinaryFormatter-serialized Dictionary of symbol to
                    // [Last, Bid, Ask, Chg]; only the zipped channel is inflated with
                    // UnZip2ByteArray before deserializing.
                    case (byte)PublicVar.eClientBlockId.Id_Channel.ssQuoteZipped:
                        {
                            Dictionary<string, double[]> dicIncomeQ;
                            try
                            {
                                var workStream = new MemoryStream(dataChannel == (byte)PublicVar.eClientBlockId.Id_Channel.ssQuoteZipped ? PublicClassLibrary.MyFunctions.UnZip2ByteArray(ref bytes) : bytes);
                                try
                                {
                                    dicIncomeQ = (Dictionary<string, double[]>)new BinaryFormatter { Binder = new IncomeQuotesBinder() }.Deserialize(workStream);
                                }
                                finally
                                {
                                    // The finally block disposes the stream whether Deserialize
                                    // succeeds or throws; a failure reaches the catch below, which
                                    // logs it and breaks out of the switch with no row touched.
                                    if (workStream is object)
                                        ((IDisposable)workStream).Dispose();
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                PublicVar.oLoggerWorker.Print(string.Format("Deserialize IncomeDicQ Error: {0}", e.Message));
                                ProjectData.ClearProjectError();
                                break;
                            }
                            // The keys are copied to an array first because the loop assigns
                            // dicQuotesRows[symkey], and changing a Dictionary while enumerating
                            // its own Keys makes the enumerator throw.
                            var allSymbols = dicQuotesRows.Keys.ToArray();
                            foreach (string symkey in allSymbols)
                            {
                                // The loop walks tracked symbols, not incoming ones, so symbols in
                                // the block that the form does not track are ignored; a tracked
                                // symbol missing from the block keeps its row unchanged.
                                if (dicIncomeQ.TryGetValue(symkey, out double[] rcv_qt))
                                {
                                    // создали или получили старую строчку
                                    var dr = dicQuotesRows[symkey];
                                    if (dr is null)
                                    {
                                        // инициализируем и вставляем новую строчку
                                        {
                                            dr = dtQuotes.NewRow();
                                            var withBlock1 = dr;
                                            withBlock1["Sym"] = symkey;
                                            withBlock1["Last"] = rcv_qt[0];
                                            withBlock1["Bid"] = rcv_qt[1];
                                            withBlock1["Ask"] = rcv_qt[2];
                                            withBlock1["Chg"] = rcv_qt[3];
                                            // Same Chg% derivation as the tab-separated path:
                                            // close = Last - Chg, percent move from that close
                                            // rounded to 2 decimals, midpoint away from zero.
                                            var pastClose2 = Conversion.Val(withBlock1["Last"]) - Conversion.Val(withBlock1["Chg"]);
                                            withBlock1["Chg%"] = NewLateBinding.LateGet(null, typeof(System.Math), "Round", new object[] { 100d * Conversion.Val(withBlock1["Last"]) / pastClose2 - 100, 2, MidpointRounding.AwayFromZero }, null, null, null);
                                        }
                                        // bdgvQtInit is raised only when the table is still empty
                                        // before this Add and is lowered after the first row's
                                        // selection is cleared below.
                                        if (dtQuotes.Rows.Count == 0)
                                            PublicVar.bdgvQtInit = true;
                                        // KEEP ROW POINTER
                                        dicQuotesRows[symkey] = dr;
                                        // Add ROW TO dtQuotes.....
                                        dtQuotes.Rows.Add(dr);
                                        // Mono raises no RowsAdded for a bound row, and a cell's
                                        // style stays with the row's place, not its symbol.
                                        MarkShortableSymbols();
                                        if (dtQuotes.Rows.Count == 1) // предыдущий шаг добавил 1ую строчку?
                                        {
                                            dgvQuotes.ClearSelection();
                                            PublicVar.bdgvQtInit = false;
                                        }

                                        tbSymbol.Text = string.Empty;
                                        // The awaited symbol's grid row is selected once its first
                                        // row exists, and the wait is cleared so later blocks
                                        // leave the selection alone.
                                        if (switchSymbolQuotesWait.Equals(symkey))
                                        {
                                            switchSymbolQuotesWait = "";
                                            // ищем строку в гриде, которую привязали к нашей строчке
                                            var dgv = dgvQuotes;
                                            var drg_cur = ClsDataTableHelper.GetDgvRowBoundDtRow(ref dgv, ref dr);
                                            dgvQuotes = dgv;
                                            // выделяем эту строку, если есть
                                            if (drg_cur is object)
                                            {
                                                drg_cur.Selected = true;
                                            }
                                        }
                                    } // If dr Is Nothing

                                    else
                                    {
                                        // обновление значений строки:
                                        var loDataRow = dr;

                                        // As in the other path, a non-positive Last, Bid or Ask
                                        // keeps the stored price, while Chg is always replaced.
                                        if (rcv_qt[0] > 0d)
                                        {
                                            // Price Last
                                            loDataRow["Last"] = rcv_qt[0];
                                        }

                                        if (rcv_qt[1] > 0d)
                                        {
                                            // Price Bid
                                            loDataRow["Bid"] = rcv_qt[1];
                                        }

                                        if (rcv_qt[2] > 0d)
                                        {
                                            // Price Ask
                                            loDataRow["Ask"] = rcv_qt[2];
                                        }

                                        // Change
                                        loDataRow["Chg"] = rcv_qt[3];

                                        var pastClose3 = Conversion.Val(loDataRow["Last"]) - Conversion.Val(loDataRow["Chg"]);
                                        loDataRow["Chg%"] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(System.Math), "Round", new object[] { 100d * Conversion.Val(loDataRow["Last"]) / pastClose3 - 100, 2, MidpointRounding.AwayFromZero }, null, null, null));
                                    }
                                }

                                // пересчет витал такой то
                                var rpos_row = dtPositions.Rows.Find(IqFeed2StiTikerFormat(symkey));
                                // This lookup sits outside the TryGetValue branch, so position P&L
                                // is recomputed for every tracked symbol with an open position,
                                // and CountTotalPL runs once after the whole block instead of once
                                // per symbol.
                                if (rpos_row is object)
                                {
                                    rpos_row["$GPL"] = Recalc_PL_inRow_dtPositions(ref rpos_row, false);
                                }
                            }
                            // загнали все пришедшие
                            // пересчитываем интегральный P&L
                            CountTotalPL();
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.Orders:
                        {
                            // The order row is merged first so GetOpenBuyPowerTrue sees the
                            // updated dtOrders; the remaining figure is the time-dependent cap
                            // from MaxBuyPowerByTime minus that open buying power, computed in a
                            // checked context.
                            ProcessIncomeOrderInfo(ref bytes);
                            // пересчитываем сумму OBP для открытых позиций + для не запущенных ордеров (Order)
                            PublicVar._currentBuyPower = PublicVar.GetOpenBuyPowerTrue(ref dtOrders, ref dtPositions);
                            lbTotalOBP.Text = Conversions.ToString(PublicVar._currentBuyPower);
                            lbRestBP.Text = Conversions.ToString(checked(PublicVar.UsrRestrict.MaxBuyPowerByTime() - PublicVar._currentBuyPower));
                        }

                        break;
                    // legacy
                    case (byte)PublicVar.eClientBlockId.Id_Channel.VlrOrdrRLCY:
                        {
                            // Whole-table order snapshot: AdaptIncomeDtOrders rebuilds dtOrders
                            // from the bytes, and buying power is then recomputed from the new
                            // table.
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received DtOrders (ByteArray.Lenght={0} bytes)", bytes.Length));
                            ////// десериализуем байты в DataTable
                            {
                                AdaptIncomeDtOrders(ref bytes);
                            }

                            // пересчитываем сумму OBP для открытых позиций + для не запущенных ордеров (Order)
                            PublicVar._currentBuyPower = PublicVar.GetOpenBuyPowerTrue(ref dtOrders, ref dtPositions);
                            lbTotalOBP.Text = Conversions.ToString(PublicVar._currentBuyPower);
                            lbRestBP.Text = Conversions.ToString(checked(PublicVar.UsrRestrict.MaxBuyPowerByTime() - PublicVar._currentBuyPower));
                            break;
                        }
                    // zipped with DeflateStream
                    case (byte)PublicVar.eClientBlockId.Id_Channel.VlrOrdrRLCYZipped:
                        {
                            // The logged length is that of the compressed bytes; the inflated
                            // bytes are passed on to the same handling as the unzipped channel.
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received Zipped DtOrders (ByteArray.Lenght={0} bytes)", bytes.Length));
                            var unzipped_byte = PublicClassLibrary.MyFunctions.UnZip2ByteArray(ref bytes);
                            // Debug.Print is compiled only into debug builds, so release builds
                            // log just the compressed size.
                            Debug.Print("UpdateUI: UnZipped DtOrders (ByteArray.Lenght={0} bytes)", unzipped_byte.Length);
                            ////// десериализуем байты в DataTable
                            {
                                AdaptIncomeDtOrders(ref unzipped_byte);
                            }

                            // пересчитываем сумму OBP для открытых позиций + для не запущенных ордеров (Order)
                            PublicVar._currentBuyPower = PublicVar.GetOpenBuyPowerTrue(ref dtOrders, ref dtPositions);
                            lbTotalOBP.Text = Conversions.ToString(PublicVar._currentBuyPower);
                            lbRestBP.Text = Conversions.ToString(checked(PublicVar.UsrRestrict.MaxBuyPowerByTime() - PublicVar._currentBuyPower));
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.ServerMessage:
                        {
                            string msg = Utilities.BytesToString(bytes);
                            // Each message gets a "> " prefix and a line break; moving the caret
                            // to the end before ScrollToCaret keeps the newest line in view.
                            rtb_inMsg.AppendText("> " + msg + Constants.vbCrLf);
                            // Автоскроллинг rtb_inMsg
                            rtb_inMsg.SelectionStart = rtb_inMsg.Text.Length;
                            rtb_inMsg.ScrollToCaret();
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI.ServerMessage: {0}", msg));
                            break;
                        }
                    case (byte)PublicVar.eClientBlockId.Id_Channel.UpdateFee:
                        {
                            string sFee = Utilities.BytesToString(bytes);
                            // The fee arrives as text, is parsed with txtEnCult2double and cast to
                            // decimal; the raw string is logged next to the stored value.
                            PublicVar._fee = (decimal)PublicVar.txtEnCult2double(sFee);
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received value of Share's fee {0}. String '{1}'", PublicVar._fee, sFee));
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.UpdateNetBalance:
                        {
                            string sNetBalance = Utilities.BytesToString(bytes);
                            // Same text-to-decimal path as the fee, stored in _balanceNet.
                            PublicVar._balanceNet = (decimal)PublicVar.txtEnCult2double(sNetBalance);
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received value of Net Balance {0}. String '{1}'", PublicVar._balanceNet, sNetBalance));
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.SrvDateTime:
                        {
                            // The server date is only logged; nothing is stored from it.
                            string sSrvDateTime = Utilities.BytesToString(bytes);
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received ServerDate '{0}'.", sSrvDateTime));
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.UserRestrictions:
                        {
                            // Tab-separated limits, read by position: 0 account shares, 1 order
                            // shares, 2 position shares, 3 market buying power, 4 post-market, 5
                            // max loss, 6 loss action, 7 pre-market, 8 chart server, 9 API server,
                            // 10 long-user flag, 11 long deposit leverage. Fewer than four fields
                            // leaves every limit as it was.
                            var sfields = Utilities.BytesToString(bytes).Split('\t');
                            int fields_count = sfields.Length;
                            string s2Print = "UpdateUI.UserRestrictions:";
                            var d_ur = PublicVar.UsrRestrict;
                            if (fields_count >= 4)
                            {
                                d_ur.MaxAccShares = Conversions.ToInteger(sfields[0]);
                                d_ur.MaxOrdShares = Conversions.ToInteger(sfields[1]);
                                d_ur.MaxPosShares = Conversions.ToInteger(sfields[2]);
                                d_ur.MaxBuyPowerMkt = Conversions.ToInteger(sfields[3]);
                                // Pre- and post-market buying power start as copies of the market
                                // value and are replaced only when the longer layout supplies
                                // them.
                                d_ur.MaxBuyPowerPreMkt = d_ur.MaxBuyPowerMkt;
                                d_ur.MaxBuyPowerPostMkt = d_ur.MaxBuyPowerMkt;
                                s2Print += string.Format(" MAS [{0}] MOS [{1}] MPS [{2}] MBPMKT [{3}]", d_ur.MaxAccShares, d_ur.MaxOrdShares, d_ur.MaxPosShares, d_ur.MaxBuyPowerMkt);
                                if (fields_count >= 7)
                                {
                                    d_ur.MaxBuyPowerPostMkt = Conversions.ToInteger(sfields[4]);
                                    d_ur.MaxLoss = Conversions.ToInteger(sfields[5]);
                                    d_ur.MaxLossAction = sfields[6];
                                    // fields_count - 1 >= 7 means at least 8 fields. Example: with
                                    // 7 fields pre-market takes the post-market value, with 8 it
                                    // takes field 7.
                                    d_ur.MaxBuyPowerPreMkt = fields_count - 1 >= 7 ? Conversions.ToInteger(sfields[7]) : d_ur.MaxBuyPowerPostMkt;
                                    s2Print += string.Format(" MBPPOSTMKT [{0}] MBPPREMKT [{1}]", d_ur.MaxBuyPowerPostMkt, d_ur.MaxBuyPowerPreMkt) + string.Format(" ML [{0}] MLA [{1}]", d_ur.MaxLoss, d_ur.MaxLossAction);
                                }
                                if (fields_count - 1 >= 8)
                                {
                                    // A server field is taken only if it contains ':' (a host:port
                                    // form); any other text clears the stored server to an empty
                                    // string.
                                    string tws; if (true == sfields[8].Contains(":")) { tws = sfields[8]; } else { tws = string.Empty; }
                                    PublicVar.chartServer = tws;
                                    s2Print += string.Format(" WEBCHART [{0}]", PublicVar.chartServer);
                                }
                                if (fields_count - 1 >= 9)
                                {
                                    string tws; if (true == sfields[9].Contains(":")) { tws = sfields[9]; } else { tws = string.Empty; }
                                    PublicVar.apiServer = tws;
                                    s2Print += string.Format(" WEBAPI [{0}]", PublicVar.apiServer);
                                }
                                // обработка аддона для длинных пользователей
                                if (fields_count - 1 >= 10)
                                {
                                    // Without field 10 the user is not long, and without field 11
                                    // the leverage is reset to 0, so a shorter block also clears
                                    // values set by an earlier, longer one.
                                    PublicVar.gbLongUser = Conversions.ToBoolean(sfields[10]);
                                    if (fields_count - 1 >= 11)
                                    {
                                        PublicVar.gLongDepoLeverage = (decimal)PublicVar.txtEnCult2double(sfields[11]);
                                    }
                                    else
                                        PublicVar.gLongDepoLeverage = 0m;
                                }
                                else
                                    PublicVar.gbLongUser = false;

                                if (PublicVar.gbLongUser)
                                {
                                    // если позиция длинная - Short-спецпорядковые убираем из списка
                                    if (dicOrderSide.ContainsKey("SSHRT"))
                                    {
                                        // The side list is a BindingSource over dicOrderSide, so
                                        // after each change to the dictionary the combo is rebound
                                        // and its selection cleared to -1; the "SSHRT" entry
                                        // exists only for users who are not long.
                                        dicOrderSide.Remove("SSHRT");
                                        cboSide.DataSource = new BindingSource(dicOrderSide, null);
                                        cboSide.SelectedIndex = -1;
                                    }
                                }
                                else
                                {
                                    if (!dicOrderSide.ContainsKey("SSHRT"))
                                    {
                                        dicOrderSide.Add("SSHRT", "T");
                                        cboSide.DataSource = new BindingSource(dicOrderSide, null);
                                        cboSide.SelectedIndex = -1;
                                    }
                                }
                                // заполняем динамические cbodatasource
                                ClsDataTableHelper.Fill_dicDynamicCboSrc();
                                s2Print += string.Format(" LongUser [{0}]", PublicVar.gbLongUser);
                                // Buying-power labels are shown only for users who are not long.
                                lbTotalOBPTitle.Visible = (PublicVar.gbLongUser is false);
                                lbTotalOBP.Visible = (PublicVar.gbLongUser is false);
                                lbRestBP.Visible = (PublicVar.gbLongUser is false);
                                // Mono moves no hidden anchored control when its panel is resized: the labels kept
                                // their designer place, so they go onto lblOO's row (where the designer put them).
                                // Mono's wider font makes chkHideFilled reach over "BP:", so the title goes in front.
                                lbTotalOBPTitle.Top = lbTotalOBP.Top = lbRestBP.Top = lblOO.Top;
                                lbTotalOBPTitle.BringToFront();
                                PublicVar.oLoggerWorker.Print(s2Print);
                            }
                            else
                            {
                                PublicVar.oLoggerWorker.Print(string.Format("{0} размер данных [{1}] НЕ ВЕРЕН", s2Print, fields_count));
                            }

                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.ShortableSymbolsList:
                        {
                            // The inflated text is a ';'-separated symbol list with empty entries
                            // dropped; the set is cleared and refilled, so each block replaces the
                            // previous list rather than adding to it, and the grid marking is then
                            // redone.
                            var symb2add = Utilities.BytesToString(PublicClassLibrary.MyFunctions.UnZip2ByteArray(ref bytes)).Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received Zipped Shortable Symbols List (ByteArray.Lenght={0} bytes). Found {1} Symbols", bytes.Length, symb2add.Length));
                            PublicVar.hsShortable.Clear();
                            foreach (var sItem in symb2add)
                                PublicVar.hsShortable.Add(sItem);
                            MarkShortableSymbols();
                            break;
                        }

                    case (byte)PublicVar.eClientBlockId.Id_Channel.UpdtStatDay:
                        {
                            PublicVar.oLoggerWorker.Print(string.Format("UpdateUI: received Zipped DtOnDateNetPl (ByteArray.Lenght={0} bytes)", bytes.Length));
                            var unpacked = PublicClassLibrary.MyFunctions.UnZip2ByteArray(ref bytes);
                            // The inflated bytes are deserialized into the shared dtStatistic
                            // table; if the net P&L form is open (the stored reference is a
                            // frmNetPlOnDate), it rebinds to the new data.
                            ClsDataTableHelper.dt_DeserializationByteArray(ref PublicVar.dtStatistic, ref unpacked);
                            (PublicVar.frmNetPlOnDate as frmNetPlOnDate)?.ConnectDataSource();
                            break;
                        }

                    default:
                        {
                            string msg;
                            try
                            {
                                // A block on an unknown channel is decoded as text; if decoding
                                // throws, the error is logged and nothing is shown.
                                msg = Utilities.BytesToString(bytes);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                PublicVar.oLoggerWorker.Print(string.Format("HandleCallbackThreadUI: dataChannel {0} Error - {1}", dataChannel, e.Message));
                                ProjectData.ClearProjectError();
                                break;
                            }
                            string sMsgRcv = string.Format("HandleCallbackThreadUI: dataChannel {0} Unknown message {1}{2}msg.Lenght={3}", dataChannel, msg, Constants.vbCrLf, msg.Length);
                            PublicVar.oLoggerWorker.Print(sMsgRcv);
                            // Unknown messages are shown with a "???> " prefix to tell them apart
                            // from server messages, and scrolled into view the same way.
                            rtb_inMsg.AppendText("???> " + msg + Constants.vbCrLf);
                            // Автоскроллинг rtb_inMsg
                            rtb_inMsg.SelectionStart = rtb_inMsg.Text.Length;
                            rtb_inMsg.ScrollToCaret();
                            break;
                        }
                }
            }
            else
            {
                if (dataChannel == (byte)PublicVar.eClientBlockId.Id_Channel.ErcException)
                {
                    bool isReportRequired = true;
                    string response = Utilities.BytesToString(bytes);
                    // The length check keeps Substring(0, 5) from throwing on short responses; an
                    // "ERR: " response is shown in a modal box and focus is then returned to the
                    // form.
                    if (response.Length > 4 && response.Substring(0, 5).Equals("ERR: "))
                    {
                        MetroMessageBox.Show(this, response, "dataChannel = 255", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FocusMe();
                        isReportRequired = false;
                    }
                    else if (response.Equals("Disconnected."))
                    {
                        // On "Disconnected." the connection-state controls switch to offline only
                        // if the client reports it is no longer running, so a client that is still
                        // running keeps its online state.
                        if (!client.isClientRunning())
                        {
                            SetConnectionStatusEnviroment(false);
                        }
                        isReportRequired = false;
                    }
                    else if (response.Equals("Reconnected."))
                    {
                        isReportRequired = false;
                    }
                    else if (response.StartsWith("Attempting"))
                    {
                        isReportRequired = false;
                    }
                    // Only the recognized responses (error, disconnect, reconnect, attempt) clear
                    // the flag and reach the log and status label; any other response on this
                    // channel is dropped.
                    if (!isReportRequired)
                    {
                        PublicVar.oLoggerWorker.Print("System message: " + response);
                        lblStatus.Text = response;
                    }
                }
            }
        }


        /// <summary>
        /// Checks that сlOrderId belongs to THIS MachineId
        /// </summary>
        /// <param name="sClOrderId"></param>
        /// <remarks></remarks>
        private bool IsOurClOrderId(string sClOrderId)
        {
            // An id counts as ours when the text before its first '+' equals _machineID, compared
            // ordinally and case-sensitively. Example: "M1+77" is ours only when _machineID is
            // "M1".
            bool res;
            if (string.IsNullOrEmpty(sClOrderId))
            {
                PublicVar.oLoggerWorker.Print("IsOurClOrderId: ClOrderId is Empty");
                res = false;
            }
            else
            {
                // Проверяем принадлежность к нашему источнику - тут машинАйди
                int indx = sClOrderId.IndexOf('+', 0);
                // -1 (no '+') and 0 (a leading '+', leaving an empty machine part) are both
                // rejected and logged.
                if (indx <= 0)
                {
                    PublicVar.oLoggerWorker.Print(string.Format("IsOurClOrderId: Can't parse ClOrderId: {0}", sClOrderId));
                    res = false;
                }
                else
                {
                    string mach = sClOrderId.Substring(0, indx);
                    if (!mach.Equals(PublicVar._machineID))
                    {
                        PublicVar.oLoggerWorker.Print(string.Format("IsOurClOrderId: machineID '{0}' but order [{1}] belong to '{2}'", PublicVar._machineID, sClOrderId, mach));
                        res = false;
                    }
                    else
                    {
                        res = true;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Catches and parses income order
        /// </summary>
        /// <param name="bytes"></param>
        /// <remarks>if bytes.Length argument doesn't match needs in Split() array indexes, 
        /// App crashes w/o speedy possibility to continue execution till crash location, so 
        /// I made preventive N of fields Validation</remarks>
        private void ProcessIncomeOrderInfo(ref byte[] bytes)
        {
            // Fields by position: 0 ClOrderId, 1 Symbol, 2 Side, 3 Status, 4 Qty, 5 PriceType, 6
            // SetPrice, 7 Time, 8 AvrPrice, 9 LvsQty, 10 ExeQty, 11 ExeCost, 12 LmtPrice2. Exactly
            // 12 fields sets the shared bCompatibileMode, which means no LmtPrice2; 13 or more is
            // the full layout, and anything shorter is logged and dropped.
            string strBuffer = Encoding.UTF8.GetString(bytes);
            var oUpdate = strBuffer.Split('\t');
            bCompatibileMode = oUpdate.Length == 12;
            if (oUpdate.Length < 13 && (!bCompatibileMode))
            {
                PublicVar.oLoggerWorker.Print(string.Format("ProcessIncomeOrderInfo: size of data is wrong!!! [{0}]", strBuffer));
                return;
            }
            string new_clordrr_id = oUpdate[0];
            // Проверяем принадлежность к нашему источнику
            if (!IsOurClOrderId(new_clordrr_id))
                return;
            // Filled only for an existing row, with its executed quantity and cost as they were
            // before this update, and passed with the row to Update_dicOrderSummaryByOrdRow.
            var old_order_data = new clOldOrderData();

            // ---------- Специальная обработка для ReplaceOrder ---------------
            DataRow dr = null;
            var sReplacedSgn = new_clordrr_id[(new_clordrr_id.Length - 1)];
            // A trailing '#' marks an id the server issued for a replacement. If no row has it
            // yet, the parent id is the text before the last '|'. Example: "M1+55|2#" gives
            // "M1+55", and that row is re-keyed to the new id so later updates find it directly.
            if (sReplacedSgn.Equals('#')) // признак того, что новый заменяет старый на стороне сервера и клиент получил совершенно новый Id
            {
                dr = dtOrders.Rows.Find(new_clordrr_id);
                if (dr is null)
                {
                    // значит такого ордера нет в таблице. ПОТОМУ что пришло что-то совершенно новое - это НОВЫЙ Id - найдем ордер его мама
                    // ищем мать
                    string mother_looking4 = new_clordrr_id.Substring(0, new_clordrr_id.LastIndexOf('|') - 0);
                    dr = dtOrders.Rows.Find(mother_looking4);
                    if (dr is null)
                    {
                        PublicVar.oLoggerWorker.Print(string.Format("ProcessIncomeOrderInfo [ReplaceSgn]: WARNING!!! Not found Id [{0}]. Mother Id [{1}] not found too!", new_clordrr_id, mother_looking4));
                    }
                    // не было такого и не будет -очень странно
                    else
                    {
                        dr["_ClOrderId"] = new_clordrr_id;
                        PublicVar.oLoggerWorker.Print(string.Format("ProcessIncomeOrderInfo [ReplaceSgn]: New Id of Replaced Order [{0}]. Mother Id [{1}] has changed to new one!", new_clordrr_id, mother_looking4));
                    }
                }
            }

            // ищем по прежнему - раз уж не совпало
            if (dr is null)
            {
                // Covers ids without '#' and a replacement whose parent was not found; if this
                // also finds nothing, a new row is created below.
                dr = dtOrders.Rows.Find(new_clordrr_id);
            }

            if (dr is null)
            {
                // Nothing NEW ORDER. Добавляем новую строку
                dr = dtOrders.NewRow();
                // KEY
                dr["_ClOrderId"] = new_clordrr_id;
                // For the first row of an empty table, bdgvOrderInit is raised only while the
                // grid's automatic selection is cleared.
                dtOrders.Rows.Add(dr);
                if (dtOrders.Rows.Count == 1)
                {
                    PublicVar.bdgvOrderInit = true;
                    dgvOrders.ClearSelection();
                    PublicVar.bdgvOrderInit = false;
                }
            }
            else
            {
                old_order_data.iExeQtty = Conversions.ToInteger(dr["_ExeQty"]);
                old_order_data.dExeCost = Conversions.ToDouble(dr["_ExeCost"]);
            }

            var rowOrd = dr;
            // Прокидываем новую инфу в строку:
            rowOrd["Symbol"] = oUpdate[1];
            rowOrd["Side"] = oUpdate[2];
            rowOrd["Status"] = oUpdate[3];
            // Status is stored as the STIOrderStatus name text, so it is compared with
            // Enum.GetName strings; on Filled or Fired, with sound on, LIMIT plays the limit
            // sound, STOP and both STOP_LIMIT kinds play the stop sound, and any other price type
            // plays nothing.
            if (rowOrd["Status"].Equals(Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Filled))
                || rowOrd["Status"].Equals(Enum.GetName(typeof(STIOrderStatus), STIOrderStatus.Fired)))
            {
                if (_bSoundOn)
                {
                    switch ((enmOrderPriceTypes)int.Parse(oUpdate[5]))
                    {
                        case enmOrderPriceTypes.LIMIT:
                            {
                                _audio.Play(Resources.limitfilled, AudioPlayMode.Background);
                                break;
                            }

                        case enmOrderPriceTypes.STOP:
                            {
                                _audio.Play(Resources.stopfilled, AudioPlayMode.Background);
                                break;
                            }

                        case enmOrderPriceTypes.STOP_LIMIT:
                        case enmOrderPriceTypes.STOP_LIMIT_SMART:
                            {
                                _audio.Play(Resources.stopfilled, AudioPlayMode.Background);
                                break;
                            }
                    }
                }
            }

            // Numeric fields go through int.Parse and txtEnCult2double, so malformed text throws
            // here, after the row was already added or partly updated above.
            rowOrd["Qty"] = int.Parse(oUpdate[4]);
            rowOrd["PriceType"] = int.Parse(oUpdate[5]);
            rowOrd["SetPrice"] = PublicVar.txtEnCult2double(oUpdate[6]);
            // -------------- LmtPrice2 uploading
            if ((bCompatibileMode is false) && !string.IsNullOrEmpty(oUpdate[12]))
            {
                rowOrd["LmtPrice2"] = PublicVar.txtEnCult2double(oUpdate[12]);
            }
            // -----------------------

            rowOrd["Time"] = PublicClassLibrary.MyFunctions.txtSrvTime2DateTime(oUpdate[7]);
            rowOrd["AvrPrice"] = PublicVar.txtEnCult2double(oUpdate[8]);
            rowOrd["LvsQty"] = int.Parse(oUpdate[9]);
            rowOrd["_ExeQty"] = int.Parse(oUpdate[10]);
            rowOrd["_ExeCost"] = PublicVar.txtEnCult2double(oUpdate[11]);
            var full_msg = string.Format("ProcessIncomeOrderInfo: Received OrderUpdate Event. Time {0} [{1} {2} ", rowOrd["Time"].ToString(), RuntimeHelpers.GetObjectValue(rowOrd["Symbol"]), RuntimeHelpers.GetObjectValue(rowOrd["PriceType"])) + string.Format("{0} {1} {2} {3}] ClOrderId {4} Status {5} txtTime {6}", rowOrd["Side"], rowOrd["Qty"], rowOrd["SetPrice"], RuntimeHelpers.GetObjectValue(bCompatibileMode is false ? rowOrd["LmtPrice2"] : ""), rowOrd["_ClOrderId"], rowOrd["Status"], oUpdate[7]);
            PublicVar.oLoggerWorker.Print(full_msg);
            // Update_dicOrderSummaryByOrdRow gets the updated row plus the pre-update executed
            // data; only when it returns true is total P&L recomputed.
            if (Update_dicOrderSummaryByOrdRow(ref dr, true, old_order_data))
            {
                // пересчитываем Gross-Pnl
                CountTotalPL();
            }

            Repaint_dgvOrdersRow(true);
            rowOrd = null;

            // и позиционируем у строки
            try
            {
                // Scrolls so the last grid row is the first one displayed; the row-count and
                // height checks skip empty or collapsed grids, and any exception from the scroll
                // is logged rather than passed to the callback.
                if (!(dgvOrders.RowCount == 0) && dgvOrders.Size.Height > 5)
                {
                    dgvOrders.FirstDisplayedScrollingRowIndex = dgvOrders.RowCount - 1;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                PublicVar.oLoggerWorker.Print("ProcessIncomeOrderInfo: Error has occured - " + e.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
