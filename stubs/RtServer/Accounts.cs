// Stand-in for RT's trading server and market-data feed (outside servers that cannot be had
// here), written from RT's code (its client, src/RT/Client.cs). This file: users and restrictions, the
// fills and locates files, net P&L on dates (channel 36), balance (14) and locates (40-49).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using PublicClassLibrary;
using static PublicClassLibrary.GeneralClasses;

namespace RtServer
{
    public sealed partial class Server
    {
        const string StandInNote = "# Stand-in for RT's trading server and market-data feed (outside servers that cannot be had here),\n"
                                   + "# written from RT's code (its client, src/RT/Client.cs).\n";

        // ---------------------------------------------------------------- users

        sealed class UserInfo
        {
            public string Name, Password;
            /// <summary>Raw columns in eRestrictions order (MaxAccShares .. LongDepoLeverage); "" when absent.</summary>
            public readonly string[] Restrictions = new string[RestrictionCount];
        }

        const int RestrictionCount = (int)eRestrictions.LongDepoLeverage + 1;

        /// <summary>`user<TAB>password[<TAB>restriction ...]` a line; '#' starts a comment line.</summary>
        Dictionary<string, UserInfo> LoadUsers()
        {
            var users = new Dictionary<string, UserInfo>();
            if (!File.Exists(_o.UsersFile))
                return users;
            var lines = File.ReadAllLines(_o.UsersFile);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].TrimEnd('\r');
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                var c = line.Split('\t');
                if (c.Length < 2 || c[0].Trim().Length == 0)
                {
                    Log("users file line " + (n + 1) + " ignored (expected user<TAB>password[<TAB>restrictions]): " + line);
                    continue;
                }
                var u = new UserInfo { Name = c[0].Trim(), Password = c[1] };
                for (int i = 0; i < RestrictionCount; i++)
                    u.Restrictions[i] = i + 2 < c.Length ? c[i + 2].Trim() : "";
                users[u.Name] = u;
            }
            return users;
        }

        /// <summary>
        /// Channel 26: the twelve fields in eRestrictions order, as frmClient reads them (whole
        /// numbers, MaxLossAction and the two addresses as text, LongOnly True/False,
        /// LongDepoLeverage en-US); empty or unreadable numbers become 0 (no limit).
        /// </summary>
        static string RestrictionsText(UserInfo u)
        {
            var f = new string[RestrictionCount];
            for (int i = 0; i < RestrictionCount; i++)
            {
                string raw = u.Restrictions[i];
                switch ((eRestrictions)i)
                {
                    case eRestrictions.MaxLossAction:
                    case eRestrictions.OurWebChartAddress:
                    case eRestrictions.WebApiAddress:
                        f[i] = raw;
                        break;
                    case eRestrictions.LongOnly:
                        f[i] = raw == "1" || raw.Equals("true", StringComparison.OrdinalIgnoreCase) ? "True" : "False";
                        break;
                    case eRestrictions.LongDepoLeverage:
                        decimal d;
                        f[i] = decimal.TryParse(raw, NumberStyles.Float, En, out d) ? d.ToString(En) : "0";
                        break;
                    default:
                        int n;
                        f[i] = int.TryParse(raw, NumberStyles.Integer, Inv, out n) ? n.ToString(Inv) : "0";
                        break;
                }
            }
            return string.Join("\t", f);
        }

        // ---------------------------------------------------------------- fills and locates files

        string DataDir => Path.GetDirectoryName(Path.GetFullPath(_o.UsersFile));
        string FillsFile => Path.Combine(DataDir, "fills.txt");
        string LocatesFile => Path.Combine(DataDir, "locates.txt");

        void AppendLine(string path, string header, string line)
        {
            if (!File.Exists(path))
                File.WriteAllText(path, StandInNote + header, new UTF8Encoding(false));
            File.AppendAllText(path, line + "\n", new UTF8Encoding(false));
        }

        void AppendFill(Order o, decimal px)
        {
            AppendLine(FillsFile, "# date(yyyyMMdd) time user symbol side(B/S/T) qty price [order id], separated by tabs or spaces\n",
                string.Join("\t", o.Time.ToString("yyyyMMdd", Inv), o.Time.ToString("HH:mm:ss", Inv), o.User, o.Symbol, o.Side,
                    o.ExeQty.ToString(Inv), px.ToString(En), o.Id));
        }

        sealed class Fill
        {
            public DateTime Date;
            public string User, Symbol, Side;
            public int Qty;
            public decimal Price;
        }

        sealed class Locate
        {
            public DateTime Time;
            public string User, Symbol;
            public int Qty;
            public decimal Price;
        }

        /// <summary>Whitespace-separated lines of a data file, with the file's line number; comments and blank lines skipped.</summary>
        IEnumerable<KeyValuePair<int, string[]>> DataLines(string path)
        {
            if (!File.Exists(path))
                yield break;
            var lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length > 0 && !line.StartsWith("#"))
                    yield return new KeyValuePair<int, string[]>(n + 1, line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        List<Fill> ReadFills()
        {
            var fills = new List<Fill>();
            foreach (var l in DataLines(FillsFile))
            {
                var t = l.Value;
                var f = new Fill();
                if (t.Length >= 7
                    && DateTime.TryParseExact(t[0], "yyyyMMdd", Inv, DateTimeStyles.None, out f.Date)
                    && (t[4] == OrderSide.BUY || t[4] == OrderSide.SELL || t[4] == OrderSide.SSHRT)
                    && int.TryParse(t[5], NumberStyles.Integer, Inv, out f.Qty) && f.Qty > 0
                    && decimal.TryParse(t[6], NumberStyles.Float, En, out f.Price))
                {
                    f.User = t[2];
                    f.Symbol = t[3];
                    f.Side = t[4];
                    fills.Add(f);
                }
                else
                    Log("fills file line " + l.Key + " ignored: " + string.Join(" ", t));
            }
            return fills;
        }

        List<Locate> ReadLocates()
        {
            var locates = new List<Locate>();
            foreach (var l in DataLines(LocatesFile))
            {
                var t = l.Value;
                var x = new Locate();
                if (t.Length >= 6
                    && DateTime.TryParseExact(t[0] + " " + t[1], new[] { "yyyyMMdd HH:mm:ss.fff", "yyyyMMdd HH:mm:ss" }, Inv, DateTimeStyles.None, out x.Time)
                    && int.TryParse(t[4], NumberStyles.Integer, Inv, out x.Qty) && x.Qty > 0
                    && decimal.TryParse(t[5], NumberStyles.Float, En, out x.Price))
                {
                    x.User = t[2];
                    x.Symbol = t[3];
                    locates.Add(x);
                }
                else
                    Log("locates file line " + l.Key + " ignored: " + string.Join(" ", t));
            }
            return locates;
        }

        // ---------------------------------------------------------------- P&L and balance

        sealed class DayPl
        {
            public decimal Gross, QFee, Locates;
        }

        /// <summary>
        /// Per date of the user's fills and locates: gross = realized P&amp;L of that date's fills
        /// (per symbol, the matched quantity min(bought, sold) times the average sell price less
        /// the average buy price), share fee = shares traded x fee, locates = qty x price of the
        /// locates bought that day.
        /// </summary>
        SortedDictionary<DateTime, DayPl> DailyPl(string user)
        {
            var days = new SortedDictionary<DateTime, DayPl>();
            Func<DateTime, DayPl> day = d =>
            {
                DayPl p;
                if (!days.TryGetValue(d, out p))
                    days[d] = p = new DayPl();
                return p;
            };
            foreach (var g in ReadFills().Where(f => f.User == user).GroupBy(f => new { f.Date, f.Symbol }))
            {
                var p = day(g.Key.Date);
                int boughtQty = g.Where(f => f.Side == OrderSide.BUY).Sum(f => f.Qty);
                int soldQty = g.Where(f => f.Side != OrderSide.BUY).Sum(f => f.Qty);
                decimal boughtCost = g.Where(f => f.Side == OrderSide.BUY).Sum(f => f.Qty * f.Price);
                decimal soldCost = g.Where(f => f.Side != OrderSide.BUY).Sum(f => f.Qty * f.Price);
                int matched = Math.Min(boughtQty, soldQty);
                if (matched > 0)
                    p.Gross += matched * (soldCost / soldQty) - matched * (boughtCost / boughtQty);
                p.QFee += (boughtQty + soldQty) * _o.Fee;
            }
            foreach (var l in ReadLocates().Where(l => l.User == user))
                day(l.Time.Date).Locates += l.Qty * l.Price;
            return days;
        }

        /// <summary>
        /// Channel 14: the starting balance plus the net P&amp;L of the user's days before today
        /// (RT adds today's own P&amp;L to it).
        /// </summary>
        decimal NetBalance(string user)
        {
            decimal balance = _o.Balance;
            foreach (var d in DailyPl(user).Where(d => d.Key < DateTime.Today))
                balance += Math.Round(d.Value.Gross, 2, MidpointRounding.AwayFromZero)
                           - Math.Round(d.Value.QFee, 2, MidpointRounding.AwayFromZero)
                           - Math.Round(d.Value.Locates, 2, MidpointRounding.AwayFromZero);
            return balance;
        }

        /// <summary>
        /// Channel 36 `yyyyMMdd\tyyyyMMdd`: a row per date with ONDATE, DAY_NET_PL (gross less
        /// share fee), DAY_GROSS_PL, QFEE, OVERNIGHTFEE (0: positions are not carried overnight
        /// here), LCTCOST (locates, as a negative cost) and the hidden _LCT_IN_TOTAL (the same
        /// cost), so RT's TOTAL (columns 1 + 4 + 6) is net less overnight fee less locates.
        /// </summary>
        void NetPlOnDates(Session s, string text)
        {
            var f = text.Split('\t');
            DateTime from, to;
            if (f.Length < 2
                || !DateTime.TryParseExact(f[0].Trim(), "yyyyMMdd", Inv, DateTimeStyles.None, out from)
                || !DateTime.TryParseExact(f[1].Trim(), "yyyyMMdd", Inv, DateTimeStyles.None, out to))
            {
                Msg(s.User, "Net P&L on dates: expected yyyyMMdd<TAB>yyyyMMdd [" + text.Replace('\t', ' ') + "]");
                return;
            }
            var dt = new DataTable("OnDateNetPl");
            dt.Columns.Add("ONDATE", typeof(DateTime));
            foreach (var name in new[] { "DAY_NET_PL", "DAY_GROSS_PL", "QFEE", "OVERNIGHTFEE", "LCTCOST", "_LCT_IN_TOTAL" })
                dt.Columns.Add(name, typeof(decimal));
            foreach (var d in DailyPl(s.User).Where(d => d.Key >= from && d.Key <= to))
            {
                decimal gross = Math.Round(d.Value.Gross, 2, MidpointRounding.AwayFromZero);
                decimal fee = Math.Round(d.Value.QFee, 2, MidpointRounding.AwayFromZero);
                decimal locates = -Math.Round(d.Value.Locates, 2, MidpointRounding.AwayFromZero);
                dt.Rows.Add(d.Key, gross - fee, gross, fee, 0m, locates, locates);
                Log(string.Format("PNL {0} {1:yyyyMMdd}: gross {2} fee {3} net {4} locates {5}", s.User, d.Key,
                    gross.ToString(En), fee.ToString(En), (gross - fee).ToString(En), locates.ToString(En)));
            }
            SendZipped(s, Id_Channel.OnDateNetPl, Serialize(dt), dt.Rows.Count + " day(s) from " + f[0].Trim() + " to " + f[1].Trim());
        }

        static byte[] Serialize(DataTable dt)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, dt);
                return ms.ToArray();
            }
        }

        // ---------------------------------------------------------------- locates

        sealed class Offer
        {
            public string User, Symbol;
            public int Qty, Seconds;
            public decimal Price, Total;
            public DateTime Made;
            public bool TimedOut;
            public string Text => Symbol + "\t" + Qty.ToString(Inv);
        }

        /// <summary>Open and timed-out offers by user and symbol.</summary>
        readonly Dictionary<string, Offer> _offers = new Dictionary<string, Offer>();

        static string OfferKey(string user, string symbol)
        {
            return user + "\n" + symbol;
        }

        /// <summary>All users' locates (channel 49; RT filters on _User), schema of MyFunctions.SetLocateDataTable4Transfer.</summary>
        DataTable LocatesTable()
        {
            var dt = new DataTable();
            MyFunctions.SetLocateDataTable4Transfer(ref dt);
            foreach (var l in ReadLocates())
            {
                var time = l.Time;
                while (dt.Rows.Find(time) != null) // Time is the key
                    time = time.AddMilliseconds(1);
                dt.Rows.Add(time, l.User, l.Symbol, l.Qty, l.Price);
            }
            return dt;
        }

        /// <summary>Channel 40 `symbol\tqty`: 43 received, then 44 the offer.</summary>
        void LocateOrder(Session s, string text)
        {
            var f = text.Split('\t');
            int qty;
            if (f.Length < 2 || f[0].Trim().Length == 0 || !int.TryParse(f[1].Trim(), NumberStyles.Integer, Inv, out qty) || qty <= 0)
            {
                SendText(s, Id_Channel.Locate2RtRejected, text);
                Log("LOCATE rejected: expected symbol<TAB>quantity above 0");
                return;
            }
            var o = new Offer
            {
                User = s.User,
                Symbol = f[0].Trim(),
                Qty = qty,
                Seconds = _o.LocateSeconds,
                Price = _o.LocateRate,
                Total = qty * _o.LocateRate,
                Made = DateTime.UtcNow,
            };
            _offers[OfferKey(o.User, o.Symbol)] = o;
            SendText(s, Id_Channel.Locate2RtReceived, o.Text);
            SendText(s, Id_Channel.Locate2RtOffer, string.Join("\t", o.Symbol, o.Qty.ToString(Inv), o.Price.ToString(En), o.Total.ToString(En), o.Seconds.ToString(Inv)));
            Log(string.Format("LOCATE offer to {0}: {1} {2} at {3} = {4}, {5} s", o.User, o.Symbol, o.Qty, o.Price.ToString(En), o.Total.ToString(En), o.Seconds));
        }

        /// <summary>Channel 41 `symbol\tprice\ttotal\tseconds`: 45 and 49 in time, 47 too late.</summary>
        void LocateAccept(Session s, string text)
        {
            var f = text.Split('\t');
            string key = OfferKey(s.User, f[0].Trim());
            Offer o;
            if (!_offers.TryGetValue(key, out o))
            {
                SendText(s, Id_Channel.Locate2RtRejected, text);
                Log("LOCATE accept of no offer");
                return;
            }
            _offers.Remove(key);
            decimal price, total;
            if (o.TimedOut || (DateTime.UtcNow - o.Made).TotalSeconds > o.Seconds)
            {
                SendText(s, Id_Channel.Locate2RtToLate, o.Text);
                Log("LOCATE accept too late: " + Esc(o.Text));
            }
            else if (f.Length < 4 || !decimal.TryParse(f[1], NumberStyles.Float, En, out price) || price != o.Price
                     || !decimal.TryParse(f[2], NumberStyles.Float, En, out total) || total != o.Total)
            {
                SendText(s, Id_Channel.Locate2RtRejected, o.Text);
                Log("LOCATE accept with other figures than the offer's");
            }
            else
            {
                var now = DateTime.Now;
                AppendLine(LocatesFile, "# date(yyyyMMdd) time(HH:mm:ss.fff) user symbol qty price_per_share, separated by tabs or spaces\n",
                    string.Join("\t", now.ToString("yyyyMMdd", Inv), now.ToString("HH:mm:ss.fff", Inv), o.User, o.Symbol, o.Qty.ToString(Inv), o.Price.ToString(En)));
                Log(string.Format("LOCATE bought by {0}: {1} {2} at {3}", o.User, o.Symbol, o.Qty, o.Price.ToString(En)));
                SendText(s, Id_Channel.Locate2RtOrderedInfo, string.Join("\t", now.ToString("yyyyMMddHHmmss", Inv), o.Symbol, o.Qty.ToString(Inv), o.Price.ToString(En)));
                var dt = LocatesTable();
                SendZipped(s, Id_Channel.Locate2RtDtZipped, Serialize(dt), dt.Rows.Count + " locate(s)");
            }
        }

        /// <summary>Channel 42: the offer is declined (46); after a time-out nothing more is said.</summary>
        void LocateCancel(Session s, string text)
        {
            CheckOffers(); // a decline after the offer's seconds (RT's dialog running out) is a time-out
            string key = OfferKey(s.User, text.Split('\t')[0].Trim());
            Offer o;
            if (!_offers.TryGetValue(key, out o))
            {
                Log("LOCATE cancel of no offer");
                return;
            }
            _offers.Remove(key);
            if (o.TimedOut)
                Log("LOCATE cancel after the time-out: " + Esc(o.Text));
            else
            {
                Log("LOCATE declined: " + Esc(o.Text));
                SendText(s, Id_Channel.Locate2RtRejected, o.Text);
            }
        }

        /// <summary>An offer nobody answered within its seconds: 48.</summary>
        void CheckOffers()
        {
            foreach (var o in _offers.Values.Where(o => !o.TimedOut && (DateTime.UtcNow - o.Made).TotalSeconds > o.Seconds).ToList())
            {
                o.TimedOut = true;
                Log("LOCATE offer timed out: " + o.User + " " + Esc(o.Text));
                SendToUser(o.User, Id_Channel.Locate2RtTimeOut, o.Text);
            }
        }
    }
}
