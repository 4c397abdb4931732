// Stand-in for RT's trading server and market-data feed (outside servers that cannot be had
// here), written from RT's code (its client, src/RT/Client.cs). This file: options, listeners, the
// trading link (framing, login, dispatch) and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PublicClassLibrary;
using static PublicClassLibrary.GeneralClasses;

namespace RtServer
{
    public sealed class ServerOptions
    {
        /// <summary>Trading port; the feed ports are fixed in the client (ClsTcpListener). 0 = any free port.</summary>
        public int Port = 22490;
        public int LookupPort = 30100;
        public int Level1Port = 30000;
        public string UsersFile = "users.txt";
        public string QuotesFile = "quotes.txt";
        /// <summary>Optional; the log always goes to Output too.</summary>
        public string LogFile;
        public TextWriter Output = Console.Out;
        /// <summary>Fee per share (channel 13, and the fees of Net P&amp;L on dates).</summary>
        public decimal Fee = (decimal)defaultShareFee;
        /// <summary>Starting balance; channel 14 adds the net P&amp;L of the user's days before today.</summary>
        public decimal Balance = 25000m;
        /// <summary>Locate price per share offered on channel 44.</summary>
        public decimal LocateRate = 0.01m;
        /// <summary>Seconds an offer stays open.</summary>
        public int LocateSeconds = 10;
        /// <summary>Oldest client version let in (the login's third field); null = any.</summary>
        public Version MinVersion;
    }

    /// <summary>
    /// The trading server (127.0.0.1, Port) and the feed (LookupPort, Level1Port) in one object.
    /// Every request is handled under one lock, so the state needs no other guard.
    /// </summary>
    public sealed partial class Server : IDisposable
    {
        static readonly CultureInfo En = cultEn;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const byte LoginChannel = 254;

        readonly ServerOptions _o;
        readonly object _gate = new object();
        readonly object _logLock = new object();
        readonly List<Session> _sessions = new List<Session>();
        StreamWriter _logFile;
        TcpListener _tradeListener, _lookupListener, _level1Listener;
        Timer _timer;
        volatile bool _running;

        sealed class Session
        {
            public readonly TcpClient Tcp;
            public readonly NetworkStream Stream;
            public readonly string Peer;
            public string User;
            public bool Closed;
            /// <summary>Symbols as the client sent them on channel 3.</summary>
            public readonly List<string> Subs = new List<string>();
            public Session(TcpClient tcp)
            {
                Tcp = tcp;
                Stream = tcp.GetStream();
                Stream.WriteTimeout = 5000;
                Peer = tcp.Client.RemoteEndPoint.ToString();
            }
            public string Who => User ?? Peer;
        }

        public Server(ServerOptions options)
        {
            _o = options;
        }

        public int Port => ((IPEndPoint)_tradeListener.LocalEndpoint).Port;
        public int LookupPort => ((IPEndPoint)_lookupListener.LocalEndpoint).Port;
        public int Level1Port => ((IPEndPoint)_level1Listener.LocalEndpoint).Port;

        public void Start()
        {
            if (!string.IsNullOrEmpty(_o.LogFile))
                _logFile = new StreamWriter(_o.LogFile, true, new UTF8Encoding(false)) { AutoFlush = true };
            if (!File.Exists(_o.UsersFile))
                Log("WARNING: users file " + _o.UsersFile + " not found; every login is refused");
            if (!File.Exists(_o.QuotesFile))
                Log("WARNING: quotes file " + _o.QuotesFile + " not found; no symbol has a quote until it exists");
            lock (_gate)
                PollQuotes(true);
            _running = true;
            _tradeListener = Listen(_o.Port, "trading", RunSession);
            _lookupListener = Listen(_o.LookupPort, "feed lookup", RunLookup);
            _level1Listener = Listen(_o.Level1Port, "feed level 1", RunLevel1);
            _timer = new Timer(_ => Tick(), null, 250, 250);
            Log(string.Format("listening on 127.0.0.1: trading {0}, feed lookup {1}, feed level 1 {2}; users {3}, quotes {4}, fills {5}, locates {6}",
                Port, LookupPort, Level1Port, _o.UsersFile, _o.QuotesFile, FillsFile, LocatesFile));
        }

        public void Stop()
        {
            if (!_running && _tradeListener == null)
                return;
            _running = false;
            _timer?.Dispose();
            foreach (var l in new[] { _tradeListener, _lookupListener, _level1Listener })
                l?.Stop();
            _tradeListener = _lookupListener = _level1Listener = null;
            lock (_gate)
            {
                foreach (var s in _sessions.ToList())
                    Close(s, "server stopped");
                foreach (var f in _feeds.ToList())
                    CloseFeed(f, "server stopped");
            }
            Log("stopped");
            lock (_logLock)
            {
                _logFile?.Dispose();
                _logFile = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Ends every trading link, as a server does when it ends a session; the listeners stay
        /// open, so clients can log in again. Feed links are left alone.
        /// </summary>
        public void DropClients()
        {
            lock (_gate)
            {
                var live = _sessions.Where(s => !s.Closed).ToList();
                Log("drop: ending " + live.Count + " trading link(s)");
                foreach (var s in live)
                    Close(s, "dropped by the server");
            }
        }

        TcpListener Listen(int port, string name, Action<TcpClient> run)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (_running)
                {
                    TcpClient c;
                    try { c = listener.AcceptTcpClient(); }
                    catch (Exception) { break; }
                    c.NoDelay = true;
                    new Thread(() => run(c)) { IsBackground = true, Name = name }.Start();
                }
            }) { IsBackground = true, Name = name + " listener" };
            thread.Start();
            return listener;
        }

        void Tick()
        {
            try
            {
                lock (_gate)
                {
                    if (!_running)
                        return;
                    PollQuotes(false);
                    CheckOffers();
                }
            }
            catch (Exception ex)
            {
                Log("ERROR in the timer: " + ex);
            }
        }

        // ---------------------------------------------------------------- trading link

        void RunSession(TcpClient tcp)
        {
            Session s;
            try { s = new Session(tcp); }
            catch (Exception) { tcp.Close(); return; }
            lock (_gate)
            {
                _sessions.Add(s);
                Log("trading link from " + s.Peer + " opened");
            }
            try
            {
                byte channel;
                byte[] payload;
                while (ReadFrame(s.Stream, out channel, out payload))
                {
                    string text = Encoding.UTF8.GetString(payload);
                    lock (_gate)
                    {
                        if (s.Closed)
                            break;
                        Log(string.Format("RECV {0} ch {1} {2} \"{3}\"", s.Who, channel, ChannelName(channel),
                            Esc(channel == LoginChannel ? MaskPassword(text) : text)));
                        try
                        {
                            Handle(s, channel, text);
                        }
                        catch (Exception ex)
                        {
                            Log("ERROR handling channel " + channel + ": " + ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!s.Closed)
                    Log("trading link " + s.Who + ": " + ex.Message);
            }
            lock (_gate)
            {
                Close(s, "the client ended the link");
                _sessions.Remove(s);
            }
        }

        void Close(Session s, string why)
        {
            if (s.Closed)
                return;
            s.Closed = true;
            s.Tcp.Close();
            Log("trading link " + s.Who + " closed: " + why);
        }

        /// <summary>[1 byte channel][4 bytes length, little-endian][payload]; false on a clean end between frames.</summary>
        static bool ReadFrame(Stream stream, out byte channel, out byte[] payload)
        {
            channel = 0;
            payload = null;
            var header = new byte[5];
            if (!ReadExactly(stream, header, true))
                return false;
            channel = header[0];
            int length = BitConverter.ToInt32(header, 1);
            if (length < 0 || length > 16 * 1024 * 1024)
                throw new InvalidDataException("frame length " + length + " is out of range");
            payload = new byte[length];
            ReadExactly(stream, payload, false);
            return true;
        }

        static bool ReadExactly(Stream stream, byte[] buffer, bool endAllowed)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int n = stream.Read(buffer, offset, buffer.Length - offset);
                if (n <= 0)
                {
                    if (offset == 0 && endAllowed)
                        return false;
                    throw new EndOfStreamException("the link ended inside a frame");
                }
                offset += n;
            }
            return true;
        }

        void Send(Session s, byte channel, byte[] payload, string what)
        {
            if (s.Closed)
                return;
            if (payload.Length == 0)
            {
                Log("not sent: empty payload on channel " + channel);
                return;
            }
            var frame = new byte[5 + payload.Length];
            frame[0] = channel;
            BitConverter.GetBytes(payload.Length).CopyTo(frame, 1);
            payload.CopyTo(frame, 5);
            try
            {
                s.Stream.Write(frame, 0, frame.Length);
            }
            catch (Exception ex)
            {
                Close(s, "send failed: " + ex.Message);
                return;
            }
            Log(string.Format("SEND {0} ch {1} {2} {3}", s.Who, channel, ChannelName(channel), what));
        }

        void SendText(Session s, byte channel, string text)
        {
            Send(s, channel, Encoding.UTF8.GetBytes(text), "\"" + Esc(text) + "\"");
        }

        void SendText(Session s, Id_Channel channel, string text)
        {
            SendText(s, (byte)channel, text);
        }

        void SendZipped(Session s, Id_Channel channel, byte[] raw, string what)
        {
            var zipped = MyFunctions.Zip2ByteArray(ref raw);
            Send(s, (byte)channel, zipped, string.Format("<zipped {0} -> {1} bytes: {2}>", raw.Length, zipped.Length, what));
        }

        IEnumerable<Session> SessionsOf(string user)
        {
            return _sessions.Where(s => !s.Closed && s.User == user).ToList();
        }

        void SendToUser(string user, Id_Channel channel, string text)
        {
            foreach (var s in SessionsOf(user))
                SendText(s, channel, text);
        }

        /// <summary>A line in the client's message pane (channel 2).</summary>
        void Msg(string user, string text)
        {
            Log("MESSAGE to " + user + ": " + text);
            SendToUser(user, Id_Channel.ServerMessage, text);
        }

        void Handle(Session s, byte channel, string text)
        {
            if (s.User == null)
            {
                if (channel == LoginChannel)
                    Login(s, text);
                else
                    Close(s, "channel " + channel + " before the login");
                return;
            }
            string user = s.User;
            switch ((Id_Channel)channel)
            {
                case Id_Channel.Qsubscribe: Subscribe(s, text.Trim()); break;
                case Id_Channel.OrderExecution: NewOrder(user, text); break;
                case Id_Channel.ReplaceOrder: Replace(user, text); break;
                case Id_Channel.CancelOrder: Cancel(user, text.Trim()); break;
                case Id_Channel.CancelAllOrder: CancelWhere(user, o => true, "all symbols"); break;
                case Id_Channel.CancelAllOrdersBySymbol: CancelWhere(user, o => o.Symbol == text.Trim(), text.Trim()); break;
                case Id_Channel.CoverAllPositions: CoverAll(user); break;
                case Id_Channel.CoverPosition: CoverPart(user, text.Trim(), 100m); break;
                case Id_Channel.CoverPositionPartlyPct: CoverPct(user, text); break;
                case Id_Channel.OnDateNetPl: NetPlOnDates(s, text); break;
                case Id_Channel.Locate2StiOrder: LocateOrder(s, text); break;
                case Id_Channel.Locate2StiAccept: LocateAccept(s, text); break;
                case Id_Channel.Locate2StiCancel: LocateCancel(s, text); break;
                default:
                    Log("channel " + channel + " is not served by this stand-in; ignored");
                    break;
            }
        }

        /// <summary>
        /// Channel 254, id `user\tpassword\tversion`. The users file is read again at each login,
        /// so edits take effect at once.
        /// </summary>
        void Login(Session s, string id)
        {
            var f = id.Split('\t');
            string user = f[0].Trim();
            string password = f.Length > 1 ? f[1] : "";
            UserInfo info;
            if (!LoadUsers().TryGetValue(user, out info) || info.Password != password)
            {
                SendText(s, LoginChannel, ServerMessage.WrongLogin + user);
                Close(s, "wrong user name or password");
                return;
            }
            Version version;
            if (_o.MinVersion != null && !(f.Length > 2 && Version.TryParse(f[2], out version) && version >= _o.MinVersion))
            {
                SendText(s, LoginChannel, ServerMessage.ClientHasOutDateVersion);
                Close(s, "client version " + (f.Length > 2 ? f[2] : "none") + " is older than " + _o.MinVersion);
                return;
            }
            // A link whose client already closed it (readable with nothing to read) doesn't count.
            if (_sessions.Any(o => o != s && !o.Closed && o.User == user && !(o.Tcp.Client.Poll(0, SelectMode.SelectRead) && o.Tcp.Available == 0)))
            {
                SendText(s, LoginChannel, ServerMessage.AlreadyConn + user);
                Close(s, user + " is connected on another link");
                return;
            }
            s.User = user;
            Log("LOGIN " + user + " from " + s.Peer + (f.Length > 2 ? ", client version " + f[2] : ""));
            SendText(s, LoginChannel, ServerMessage.AcceptConn + user);
            SendText(s, Id_Channel.UserRestrictions, RestrictionsText(info));
            SendText(s, Id_Channel.Qfee, _o.Fee.ToString(En));
            SendText(s, Id_Channel.NetBalance, NetBalance(user).ToString(En));
            SendText(s, Id_Channel.ServerDate, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", Inv));
            string etb = string.Concat(_quotes.Values.Where(q => q.Shortable).Select(q => q.Symbol + ";"));
            SendZipped(s, Id_Channel.ZipEtbList, Encoding.UTF8.GetBytes(etb), "shortable \"" + etb + "\"");
            var orders = OrdersTable(user);
            SendZipped(s, Id_Channel.DtOrdersZipped, Serialize(orders), orders.Rows.Count + " order(s)");
            var locates = LocatesTable();
            SendZipped(s, Id_Channel.Locate2RtDtZipped, Serialize(locates), locates.Rows.Count + " locate(s)");
        }

        // ---------------------------------------------------------------- log

        void Log(string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) + " " + text;
            lock (_logLock)
            {
                try
                {
                    _o.Output?.WriteLine(line);
                    _o.Output?.Flush();
                    _logFile?.WriteLine(line);
                }
                catch (Exception)
                {
                    // A closed console or log file must not stop the server.
                }
            }
        }

        static string ChannelName(byte channel)
        {
            if (channel == LoginChannel)
                return "Login";
            return Enum.GetName(typeof(Id_Channel), channel) ?? "?";
        }

        static string Esc(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string MaskPassword(string id)
        {
            var f = id.Split('\t');
            if (f.Length > 1)
                f[1] = new string('*', f[1].Length);
            return string.Join("\t", f);
        }
    }
}
