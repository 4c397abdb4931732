// Stand-in for RT's trading server and market-data feed (outside servers that cannot be had
// here), written from RT's code (its client, src/RT/Client.cs). This file: orders, fills, positions,
// cancels, replaces and covers (channels 6, 8, 9, 10, 33, 22, 24, 34 in, 11 out).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using PublicClassLibrary;
using static PublicClassLibrary.GeneralClasses;

namespace RtServer
{
    public sealed partial class Server
    {
        sealed class Order
        {
            public string Id, User, Symbol, Side, Exch;
            public int Qty, PriceType;
            /// <summary>As sent: negative for a hidden order.</summary>
            public decimal Price, LmtPrice2;
            public STIOrderStatus Status;
            public DateTime Time;
            public decimal AvrPrice, ExeCost;
            public int LvsQty, ExeQty;
            /// <summary>A stop or stop-limit whose stop price was reached.</summary>
            public bool Triggered;
            public int Replaces;
            public bool Live => Status == STIOrderStatus.New || Status == STIOrderStatus.Replaced;
        }

        sealed class Book
        {
            public int Next;
            public readonly List<Order> Orders = new List<Order>();
        }

        /// <summary>Orders of this run, per user.</summary>
        readonly Dictionary<string, Book> _books = new Dictionary<string, Book>();

        Book BookOf(string user)
        {
            Book b;
            if (!_books.TryGetValue(user, out b))
                _books[user] = b = new Book();
            return b;
        }

        Order Find(string user, string id)
        {
            return BookOf(user).Orders.FirstOrDefault(o => o.Id == id);
        }

        /// <summary>Channel 6: Symbol\tSide\tQty\tExch\tPriceType\tPrice\tLmtPrice2.</summary>
        void NewOrder(string user, string text)
        {
            var f = text.Split('\t');
            if (f.Length < (int)enmOrderExecution.LmtPrice2)
            {
                Reject(user, text, "expected Symbol, Side, Qty, Exch, PriceType, Price and LmtPrice2 separated by tabs");
                return;
            }
            string symbol = f[(int)enmOrderExecution.Symbol].Trim();
            string side = f[(int)enmOrderExecution.Side].Trim();
            int qty, priceType;
            decimal price, lmtPrice2 = 0m;
            if (symbol.Length == 0)
                Reject(user, text, "no symbol");
            else if (side != OrderSide.BUY && side != OrderSide.SELL && side != OrderSide.SSHRT)
                Reject(user, text, "side '" + side + "' is not B, S or T");
            else if (!int.TryParse(f[(int)enmOrderExecution.Quantity].Trim(), NumberStyles.Integer, Inv, out qty) || qty <= 0)
                Reject(user, text, "quantity '" + f[(int)enmOrderExecution.Quantity] + "' is not a whole number above 0");
            else if (!int.TryParse(f[(int)enmOrderExecution.PriceType].Trim(), NumberStyles.Integer, Inv, out priceType)
                     || !Enum.IsDefined(typeof(enmOrderPriceTypes), priceType))
                Reject(user, text, "price type '" + f[(int)enmOrderExecution.PriceType] + "' is unknown");
            else if (!TryPrice(f[(int)enmOrderExecution.Price], out price)
                     || (f.Length > (int)enmOrderExecution.LmtPrice2 && !TryPrice(f[(int)enmOrderExecution.LmtPrice2], out lmtPrice2)))
                Reject(user, text, "a price is not a number");
            else
            {
                string err = CheckPrices(priceType, price, lmtPrice2);
                if (err != null)
                    Reject(user, text, err);
                else
                    Place(user, symbol, side, qty, f[(int)enmOrderExecution.Destination].Trim(), priceType, price, lmtPrice2);
            }
        }

        void Reject(string user, string text, string why)
        {
            Msg(user, "Order rejected: " + why + " [" + text.Replace('\t', ' ').Trim() + "]");
        }

        static bool TryPrice(string text, out decimal value)
        {
            value = 0m;
            return text.Trim().Length == 0 || decimal.TryParse(text.Trim(), NumberStyles.Float, En, out value);
        }

        static bool IsStopLimit(int priceType)
        {
            return priceType == (int)enmOrderPriceTypes.STOP_LIMIT || priceType == (int)enmOrderPriceTypes.STOP_LIMIT_SMART;
        }

        /// <summary>The prices each kind needs; null when they are there.</summary>
        static string CheckPrices(int priceType, decimal price, decimal lmtPrice2)
        {
            switch ((enmOrderPriceTypes)priceType)
            {
                case enmOrderPriceTypes.LIMIT:
                case enmOrderPriceTypes.LIMIT_OPG:
                case enmOrderPriceTypes.STOP:
                    return price == 0m ? "a " + (enmOrderPriceTypes)priceType + " order needs a price" : null;
                case enmOrderPriceTypes.STOP_LIMIT:
                case enmOrderPriceTypes.STOP_LIMIT_SMART:
                    return price == 0m || lmtPrice2 == 0m ? "a " + (enmOrderPriceTypes)priceType + " order needs a stop price and a limit price" : null;
                default:
                    return null;
            }
        }

        void Place(string user, string symbol, string side, int qty, string exch, int priceType, decimal price, decimal lmtPrice2)
        {
            var book = BookOf(user);
            var o = new Order
            {
                Id = user + UserClOrdIdDelimiter + (++book.Next),
                User = user,
                Symbol = symbol,
                Side = side,
                Qty = qty,
                Exch = exch,
                PriceType = priceType,
                Price = price,
                LmtPrice2 = lmtPrice2,
                Status = STIOrderStatus.New,
                Time = DateTime.Now,
                LvsQty = qty,
            };
            book.Orders.Add(o);
            Report(o, "exch " + (exch.Length == 0 ? "-" : exch) + (price < 0 ? ", hidden" : ""));
            TryExecute(o);
        }

        /// <summary>
        /// Fills a live order when the symbol's quote allows: a buy at the ask, a sell or short at
        /// the bid. MOC and opening kinds wait for a session that never comes here.
        /// </summary>
        void TryExecute(Order o)
        {
            Quote q;
            if (!o.Live || !_quotes.TryGetValue(QuoteKey(o.Symbol), out q))
                return;
            bool buy = o.Side == OrderSide.BUY;
            decimal px = buy ? q.Ask : q.Bid;
            if (px <= 0m)
                return;
            decimal price = Math.Abs(o.Price);
            switch ((enmOrderPriceTypes)o.PriceType)
            {
                case enmOrderPriceTypes.MARKET:
                    break;
                case enmOrderPriceTypes.LIMIT:
                    if (!Marketable(buy, px, price))
                        return;
                    break;
                case enmOrderPriceTypes.STOP:
                    if (!Trigger(o, buy, px, price))
                        return;
                    break;
                case enmOrderPriceTypes.STOP_LIMIT:
                case enmOrderPriceTypes.STOP_LIMIT_SMART:
                    if (!Trigger(o, buy, px, price) || !Marketable(buy, px, Math.Abs(o.LmtPrice2)))
                        return;
                    break;
                default:
                    return;
            }
            o.Status = STIOrderStatus.Filled;
            o.Time = DateTime.Now;
            o.ExeQty = o.Qty;
            o.ExeCost = o.Qty * px;
            o.AvrPrice = px;
            o.LvsQty = 0;
            AppendFill(o, px);
            Report(o, o.Qty + " @ " + px.ToString(En));
        }

        static bool Marketable(bool buy, decimal px, decimal limit)
        {
            return buy ? px <= limit : px >= limit;
        }

        bool Trigger(Order o, bool buy, decimal px, decimal stop)
        {
            if (!o.Triggered && (buy ? px >= stop : px <= stop))
            {
                o.Triggered = true;
                Log(string.Format("ORDER {0} stop {1} reached at {2}", o.Id, stop.ToString(En), px.ToString(En)));
            }
            return o.Triggered;
        }

        /// <summary>Orders resting on the symbol whose quote changed, oldest first.</summary>
        void ExecuteResting(string quoteKey)
        {
            foreach (var o in _books.Values.SelectMany(b => b.Orders).Where(o => o.Live && QuoteKey(o.Symbol) == quoteKey).ToList())
                TryExecute(o);
        }

        /// <summary>Channel 11 to the user, fields in enmOrderInfo order.</summary>
        void Report(Order o, string note)
        {
            var f = new string[(int)enmOrderInfo.count];
            f[(int)enmOrderInfo.ClOrderId] = o.Id;
            f[(int)enmOrderInfo.Symbol] = o.Symbol;
            f[(int)enmOrderInfo.Side] = o.Side;
            f[(int)enmOrderInfo.Status] = o.Status.ToString();
            f[(int)enmOrderInfo.Qty] = o.Qty.ToString(Inv);
            f[(int)enmOrderInfo.PriceType] = o.PriceType.ToString(Inv);
            f[(int)enmOrderInfo.SetPrice] = Math.Abs(o.Price).ToString(En);
            f[(int)enmOrderInfo.Time] = o.Time.ToString("yyyyMMddHHmmss", Inv);
            f[(int)enmOrderInfo.AvrPrice] = o.AvrPrice.ToString(En);
            f[(int)enmOrderInfo.LvsQty] = o.LvsQty.ToString(Inv);
            f[(int)enmOrderInfo.ExeQtty] = o.ExeQty.ToString(Inv);
            f[(int)enmOrderInfo.ExeCost] = o.ExeCost.ToString(En);
            f[(int)enmOrderInfo.LmtPrice2] = Math.Abs(o.LmtPrice2).ToString(En);
            Log(string.Format("ORDER {0} {1} {2} {3} {4} type {5} price {6} lmt2 {7}{8}", o.Id, o.Status, o.Symbol, o.Side, o.Qty,
                (enmOrderPriceTypes)o.PriceType, o.Price.ToString(En), o.LmtPrice2.ToString(En), note.Length > 0 ? " (" + note + ")" : ""));
            SendToUser(o.User, Id_Channel.OrderInfo, string.Join("\t", f));
        }

        /// <summary>Channel 8: ClOrderId\tPrice\tQty\tLmtPrice2. The new id is `old|k#`.</summary>
        void Replace(string user, string text)
        {
            var parsed = ParseReplaceMsg(text);
            var d = parsed.Value;
            if (!parsed.Key)
            {
                Msg(user, "Replace rejected: " + d.ErrorDescription);
                return;
            }
            var o = Find(user, d.ClOrderId);
            if (o == null || !o.Live)
            {
                Msg(user, "Replace rejected: order " + d.ClOrderId + (o == null ? " is unknown" : " is " + o.Status));
                return;
            }
            decimal lmtPrice2 = IsStopLimit(o.PriceType) ? d.LmtPrice2 : o.LmtPrice2;
            string err = CheckPrices(o.PriceType, d.Price, lmtPrice2);
            if (err != null)
            {
                Msg(user, "Replace rejected: " + err + " [" + d.ClOrderId + "]");
                return;
            }
            string old = o.Id;
            o.Replaces++;
            o.Id = old + cnxOrdDelimiter + o.Replaces.ToString(Inv) + ReplaceSgn;
            // A hidden order stays hidden.
            o.Price = o.Price < 0m ? -Math.Abs(d.Price) : d.Price;
            o.LmtPrice2 = lmtPrice2;
            o.Qty = d.Qty;
            o.LvsQty = d.Qty;
            o.Status = STIOrderStatus.Replaced;
            o.Triggered = false;
            o.Time = DateTime.Now;
            Report(o, "replaces " + old);
            TryExecute(o);
        }

        /// <summary>Channel 9: ClOrderId.</summary>
        void Cancel(string user, string id)
        {
            var o = Find(user, id);
            if (o == null || !o.Live)
            {
                Msg(user, "Cancel rejected: order " + id + (o == null ? " is unknown" : " is " + o.Status));
                return;
            }
            CancelOrder(o);
        }

        /// <summary>Channels 10 (all) and 33 (one symbol).</summary>
        void CancelWhere(string user, Func<Order, bool> pick, string what)
        {
            var live = BookOf(user).Orders.Where(o => o.Live && pick(o)).ToList();
            if (live.Count == 0)
                Msg(user, "No live orders to cancel (" + what + ")");
            foreach (var o in live)
                CancelOrder(o);
        }

        void CancelOrder(Order o)
        {
            o.Status = STIOrderStatus.Canceled;
            o.LvsQty = 0;
            o.Time = DateTime.Now;
            Report(o, "");
        }

        /// <summary>Signed position per symbol from this run's fills (B adds, S and T take away), open ones only.</summary>
        List<KeyValuePair<string, int>> Positions(string user)
        {
            return BookOf(user).Orders.Where(o => o.ExeQty != 0)
                .GroupBy(o => o.Symbol)
                .Select(g => new KeyValuePair<string, int>(g.Key, g.Sum(o => o.Side == OrderSide.BUY ? o.ExeQty : -o.ExeQty)))
                .Where(p => p.Value != 0)
                .ToList();
        }

        /// <summary>Channel 22: market orders that flatten every position.</summary>
        void CoverAll(string user)
        {
            var positions = Positions(user);
            if (positions.Count == 0)
                Msg(user, "Cover all: no open positions");
            foreach (var p in positions)
                CoverPart(user, p.Key, 100m);
        }

        /// <summary>Channel 34: symbol\tpct.</summary>
        void CoverPct(string user, string text)
        {
            var f = text.Split('\t');
            decimal pct;
            if (f.Length < 2 || !decimal.TryParse(f[1].Trim(), NumberStyles.Float, En, out pct) || pct <= 0m || pct > 100m)
                Msg(user, "Cover rejected: expected symbol and a percentage from 1 to 100 [" + text.Replace('\t', ' ') + "]");
            else
                CoverPart(user, f[0].Trim(), pct);
        }

        /// <summary>Channel 24 (pct 100) and 34: a market order for pct % of the position, rounded to whole shares.</summary>
        void CoverPart(string user, string symbol, decimal pct)
        {
            int pos = Positions(user).Where(p => p.Key == symbol).Select(p => p.Value).FirstOrDefault();
            int qty = (int)Math.Round(Math.Abs(pos) * pct / 100m, MidpointRounding.AwayFromZero);
            if (qty == 0)
            {
                Msg(user, "Cover: no position in " + symbol + (pos != 0 ? " to cover " + pct.ToString(En) + "% of" : ""));
                return;
            }
            Log(string.Format("COVER {0} {1}: position {2}, {3}% = {4} shares", user, symbol, pos, pct.ToString(En), qty));
            Place(user, symbol, pos > 0 ? OrderSide.SELL : OrderSide.BUY, qty, "", (int)enmOrderPriceTypes.MARKET, 0m, 0m);
        }

        /// <summary>The user's orders of this run (channel 19), schema of MyFunctions.SetDataTablesOrders4Transfer.</summary>
        DataTable OrdersTable(string user)
        {
            var dt = new DataTable();
            MyFunctions.SetDataTablesOrders4Transfer(ref dt);
            foreach (var o in BookOf(user).Orders)
            {
                var r = dt.NewRow();
                r["_ClOrderId"] = o.Id;
                r["Symbol"] = o.Symbol;
                r["Side"] = o.Side;
                r["Status"] = o.Status.ToString();
                r["Qty"] = o.Qty;
                r["PriceType"] = o.PriceType;
                r["SetPrice"] = (double)Math.Abs(o.Price);
                r["LmtPrice2"] = (double)Math.Abs(o.LmtPrice2);
                r["Time"] = o.Time;
                r["AvrPrice"] = (double)o.AvrPrice;
                r["LvsQty"] = o.LvsQty;
                r["_ExeQty"] = o.ExeQty;
                r["_ExeCost"] = (double)o.ExeCost;
                dt.Rows.Add(r);
            }
            return dt;
        }
    }
}
