// Stand-in for RT's trading server and market-data feed (outside servers that cannot be had
// here), written from RT's code (its client, src/RT/Client.cs). This file: the quotes file, quote
// subscriptions (channels 3 and 4) and the feed (lookup port 30100, level 1 port 30000).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using static PublicClassLibrary.GeneralClasses;

namespace RtServer
{
    public sealed partial class Server
    {
        sealed class Quote
        {
            public string Symbol;
            public decimal Last, Bid, Ask, Chg;
            public bool Shortable;
            public int BidSize = DefaultSize, AskSize = DefaultSize, LastSize = DefaultSize;
            public DateTime BidTime, AskTime, LastTime;
        }

        const int DefaultSize = 100;

        /// <summary>Market centres of the lookup answer (SLM); every Q line names DefaultMarketCentre.</summary>
        static readonly string[] MarketCentres = { "0,ARCA", "1,NASDAQ", "2,EDGA", "3,EDGX", "4,BATS", "5,BYX" };
        const int DefaultMarketCentre = 1;

        /// <summary>Quotes by upper-case symbol (the client's IQFeed form, e.g. BRK.B).</summary>
        Dictionary<string, Quote> _quotes = new Dictionary<string, Quote>();
        string _quotesSeen, _quotesApplied;

        /// <summary>
        /// Reads the quotes file on every tick; a new text is applied once it reads the same on two
        /// ticks in a row, so a file caught half-written is not taken for quotes.
        /// </summary>
        void PollQuotes(bool initial)
        {
            string text;
            try
            {
                text = File.Exists(_o.QuotesFile) ? File.ReadAllText(_o.QuotesFile) : "";
            }
            catch (IOException)
            {
                return;
            }
            if (text == _quotesApplied || (!initial && text != _quotesSeen))
            {
                _quotesSeen = text;
                return;
            }
            _quotesSeen = _quotesApplied = text;
            ApplyQuotes(text);
        }

        /// <summary>
        /// A line is `SYMBOL LAST BID ASK CHG [S|-] [BIDSIZE ASKSIZE LASTSIZE]`; '#' starts a
        /// comment line. Each new or changed line is a new quote.
        /// </summary>
        void ApplyQuotes(string text)
        {
            var fresh = new Dictionary<string, Quote>();
            var lines = text.Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                var t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var q = new Quote { Symbol = t[0].ToUpperInvariant() };
                var sizes = new[] { DefaultSize, DefaultSize, DefaultSize };
                bool ok = t.Length >= 5 && t.Length <= 9
                          && decimal.TryParse(t[1], NumberStyles.Float, En, out q.Last)
                          && decimal.TryParse(t[2], NumberStyles.Float, En, out q.Bid)
                          && decimal.TryParse(t[3], NumberStyles.Float, En, out q.Ask)
                          && decimal.TryParse(t[4], NumberStyles.Float, En, out q.Chg)
                          && (t.Length < 6 || t[5] == "S" || t[5] == "-");
                for (int i = 6; ok && i < t.Length; i++)
                    ok = int.TryParse(t[i], NumberStyles.Integer, Inv, out sizes[i - 6]) && sizes[i - 6] >= 0;
                if (!ok)
                {
                    Log("quotes file line " + (n + 1) + " ignored (expected SYMBOL LAST BID ASK CHG [S|-] [BIDSIZE ASKSIZE LASTSIZE]): " + line);
                    continue;
                }
                q.Shortable = t.Length >= 6 && t[5] == "S";
                q.BidSize = sizes[0];
                q.AskSize = sizes[1];
                q.LastSize = sizes[2];
                fresh[q.Symbol] = q;
            }

            var now = DateTime.Now;
            var changed = new List<KeyValuePair<Quote, string>>();
            foreach (var q in fresh.Values)
            {
                Quote old;
                _quotes.TryGetValue(q.Symbol, out old);
                bool bid = old == null || q.Bid != old.Bid || q.BidSize != old.BidSize;
                bool ask = old == null || q.Ask != old.Ask || q.AskSize != old.AskSize;
                bool last = old == null || q.Last != old.Last || q.LastSize != old.LastSize;
                q.BidTime = bid ? now : old.BidTime;
                q.AskTime = ask ? now : old.AskTime;
                q.LastTime = last ? now : old.LastTime;
                if (bid || ask || last || q.Chg != old.Chg)
                    changed.Add(new KeyValuePair<Quote, string>(q, (bid ? "a" : "") + (ask ? "b" : "") + (last ? "C" : "")));
            }
            foreach (var gone in _quotes.Keys.Where(k => !fresh.ContainsKey(k)))
                Log("QUOTE " + gone + " left the quotes file; it has no quote now");
            _quotes = fresh;
            Log("quotes file read: " + fresh.Count + " symbol(s), " + changed.Count + " new or changed");

            foreach (var c in changed)
            {
                var q = c.Key;
                Log(string.Format("QUOTE {0} last {1} bid {2} ask {3} chg {4}", q.Symbol, q.Last.ToString(En), q.Bid.ToString(En), q.Ask.ToString(En), q.Chg.ToString(En)));
                foreach (var s in _sessions.Where(s => !s.Closed && s.User != null).ToList())
                    foreach (var sub in s.Subs.Where(x => x.ToUpperInvariant() == q.Symbol).ToList())
                        SendText(s, Id_Channel.QLastBidAsk, QuoteText(sub, q));
                if (c.Value.Length > 0)
                    foreach (var f in _feeds.Where(f => !f.Closed).ToList())
                        foreach (var w in f.Watch.Where(x => x.ToUpperInvariant() == q.Symbol).ToList())
                            FeedWrite(f, QLine(w, q, c.Value));
                ExecuteResting(q.Symbol);
            }
        }

        /// <summary>The quote for an order's symbol: RT sends orders in STI form (BRK/B) and quotes in IQFeed form (BRK.B).</summary>
        static string QuoteKey(string symbol)
        {
            // The same mapping as frmClient.Sti2IqFeedTikerFormat.
            if (symbol.IndexOf('/') > -1)
                symbol = symbol.Replace('/', '.');
            else if (symbol.IndexOf('p') > -1)
                symbol = symbol.Replace('p', '-');
            return symbol.ToUpperInvariant();
        }

        /// <summary>Channel 4: Symbol\tLast\tBid\tAsk\tChg, the symbol as the client asked for it.</summary>
        static string QuoteText(string symbol, Quote q)
        {
            return string.Join("\t", symbol, q.Last.ToString(En), q.Bid.ToString(En), q.Ask.ToString(En), q.Chg.ToString(En));
        }

        /// <summary>Channel 3: remember the symbol; send its quote now if the file has it.</summary>
        void Subscribe(Session s, string symbol)
        {
            if (symbol.Length == 0)
                return;
            if (!s.Subs.Contains(symbol))
                s.Subs.Add(symbol);
            Quote q;
            if (_quotes.TryGetValue(symbol.ToUpperInvariant(), out q))
                SendText(s, Id_Channel.QLastBidAsk, QuoteText(symbol, q));
            else
                Log("QUOTE " + symbol + " is not in the quotes file; " + s.Who + " gets it when it appears");
        }

        // ---------------------------------------------------------------- feed

        sealed class FeedLink
        {
            public readonly TcpClient Tcp;
            public readonly NetworkStream Stream;
            public readonly string Peer;
            public bool Closed;
            /// <summary>Watched symbols as the client sent them.</summary>
            public readonly List<string> Watch = new List<string>();
            public FeedLink(TcpClient tcp)
            {
                Tcp = tcp;
                Stream = tcp.GetStream();
                Stream.WriteTimeout = 5000;
                Peer = tcp.Client.RemoteEndPoint.ToString();
            }
        }

        readonly List<FeedLink> _feeds = new List<FeedLink>();

        /// <summary>Port 30100: `SLM` is answered with the market centres, then `!ENDMSG!,`.</summary>
        void RunLookup(TcpClient tcp)
        {
            try
            {
                using (tcp)
                {
                    var stream = tcp.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while (_running && (line = reader.ReadLine()) != null)
                    {
                        Log("FEED lookup RECV \"" + Esc(line) + "\"");
                        if (line.Trim() != "SLM")
                        {
                            Log("FEED lookup: only SLM is served here; ignored");
                            continue;
                        }
                        var answer = string.Concat(MarketCentres.Select(m => m + ",\r\n")) + "!ENDMSG!,\r\n";
                        var bytes = Encoding.ASCII.GetBytes(answer);
                        stream.Write(bytes, 0, bytes.Length);
                        Log("FEED lookup SEND " + MarketCentres.Length + " market centres and !ENDMSG!");
                    }
                }
            }
            catch (Exception ex)
            {
                Log("FEED lookup link ended: " + ex.Message);
            }
        }

        /// <summary>Port 30000: level 1 quotes as Q lines for watched symbols.</summary>
        void RunLevel1(TcpClient tcp)
        {
            FeedLink f;
            try { f = new FeedLink(tcp); }
            catch (Exception) { tcp.Close(); return; }
            lock (_gate)
            {
                _feeds.Add(f);
                Log("FEED level 1 link from " + f.Peer + " opened");
                FeedWrite(f, "S,SERVER CONNECTED\r\n");
            }
            try
            {
                var reader = new StreamReader(f.Stream, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lock (_gate)
                    {
                        if (f.Closed)
                            break;
                        Log("FEED level 1 RECV " + f.Peer + " \"" + Esc(line) + "\"");
                        FeedCommand(f, line.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                if (!f.Closed)
                    Log("FEED level 1 link " + f.Peer + ": " + ex.Message);
            }
            lock (_gate)
            {
                CloseFeed(f, "the client ended the link");
                _feeds.Remove(f);
            }
        }

        void FeedCommand(FeedLink f, string line)
        {
            if (line.Length == 0)
                return;
            // IQFeed answers S,SET PROTOCOL with S,CURRENT PROTOCOL and S,SELECT UPDATE FIELDS
            // with S,CURRENT UPDATE FIELDNAMES; this stub sends no reply to any S, request.
            if (line.StartsWith("S,UNWATCH ALL", StringComparison.Ordinal))
                f.Watch.Clear();
            else if (line.StartsWith("S,", StringComparison.Ordinal))
                return; // S,SET PROTOCOL / S,SELECT UPDATE FIELDS: the Q line layout here is fixed
            else if (line[0] == 'w' && line.Length > 1)
            {
                // On a w request IQFeed sends a fundamental (F) and a summary (P) message; this
                // stub sends only one Q line, or n, for a symbol with no quote.
                string symbol = line.Substring(1).Trim();
                if (!f.Watch.Contains(symbol))
                    f.Watch.Add(symbol);
                Quote q;
                if (_quotes.TryGetValue(symbol.ToUpperInvariant(), out q))
                    FeedWrite(f, QLine(symbol, q, "abC"));
                else
                    FeedWrite(f, "n," + symbol + "\r\n");
            }
            else if (line[0] == 'r' && line.Length > 1)
                f.Watch.Remove(line.Substring(1).Trim());
            else
                Log("FEED level 1: unknown request ignored");
        }

        /// <summary>
        /// Q,symbol,bid,bid mc,bid size,bid time,ask,ask mc,ask size,ask time,extended trade,mc,
        /// size,time,last,last mc,last size,last time,flags, (fields as mTimeAndSalePublic.updFields;
        /// flags: a bid, b ask, C trade).
        /// </summary>
        static string QLine(string symbol, Quote q, string flags)
        {
            string mc = DefaultMarketCentre.ToString(Inv);
            string trade = string.Join(",", q.Last.ToString(En), mc, q.LastSize.ToString(Inv), q.LastTime.ToString("HH:mm:ss.fff", Inv));
            return string.Join(",", "Q", symbol,
                q.Bid.ToString(En), mc, q.BidSize.ToString(Inv), q.BidTime.ToString("HH:mm:ss.fff", Inv),
                q.Ask.ToString(En), mc, q.AskSize.ToString(Inv), q.AskTime.ToString("HH:mm:ss.fff", Inv),
                trade, trade, flags) + ",\r\n";
        }

        void FeedWrite(FeedLink f, string line)
        {
            if (f.Closed)
                return;
            try
            {
                var bytes = Encoding.ASCII.GetBytes(line);
                f.Stream.Write(bytes, 0, bytes.Length);
                Log("FEED level 1 SEND " + f.Peer + " \"" + Esc(line) + "\"");
            }
            catch (Exception ex)
            {
                CloseFeed(f, "send failed: " + ex.Message);
            }
        }

        void CloseFeed(FeedLink f, string why)
        {
            if (f.Closed)
                return;
            f.Closed = true;
            f.Tcp.Close();
            Log("FEED level 1 link " + f.Peer + " closed: " + why);
        }
    }
}
