using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PublicClassLibrary;

namespace RT
{
    /// <summary>
    /// Receives one frame from the client: the payload and the channel it came on. Channel 255 is
    /// the client's own status channel ("Disconnected." when the link drops).
    /// </summary>
    public delegate void CallbackThreadUI(byte[] bytes, byte dataChannel);

    public static class Utilities
    {
        /// <summary>
        /// Text payloads are UTF-8.
        /// </summary>
        public static string BytesToString(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }
    }

    /// <summary>
    /// The TCP link to the trading server. Every frame, in both directions, is
    /// [1 byte channel][4 bytes payload length, little-endian][payload]. Connect logs in on
    /// channel 254 and then starts a reading thread that hands every non-empty frame to the
    /// callback, on that thread. When the link drops, or Close ends it, isClientRunning() turns
    /// false and then the callback gets "Disconnected." on channel 255. The object can connect
    /// again after Close or a drop.
    /// </summary>
    public class Client
    {
        private const byte _loginChannel = 254;
        private const byte _statusChannel = 255;

        private readonly CallbackThreadUI _callback;
        private readonly int _timeoutSeconds;

        // _connectLock lets one Connect run at a time; _stateLock guards _tcp, _stream, _running
        // and _readThread and is never held during network waits.
        private readonly object _connectLock = new object();
        private readonly object _stateLock = new object();
        private readonly object _sendLock = new object();

        // _tcp is set from the moment the socket opens, so Close can also end a login in
        // progress; _running turns true only once the server accepted the login.
        private TcpClient _tcp;
        private NetworkStream _stream;
        private volatile bool _running;
        private Thread _readThread;

        private long _bytesReceived;
        private readonly Stopwatch _mbpsWatch = Stopwatch.StartNew();

        /// <summary>
        /// autoReconnect is reconnecting by the client itself: RT passes false and reconnects on
        /// its own (frmClient.Connection.cs QuickReconnect), so nothing here acts on it.
        /// </summary>
        public Client(CallbackThreadUI callback, bool autoReconnect, int timeoutSeconds)
        {
            _callback = callback;
            _timeoutSeconds = timeoutSeconds;
        }

        /// <summary>
        /// Opens the socket, sends id on channel 254 and waits for the server's 254 answer, each
        /// step within the timeout. True only when the answer starts with
        /// GeneralClasses.ServerMessage.AcceptConn; otherwise err holds the reason (the server's
        /// answer text when there was one) and the socket is closed.
        /// </summary>
        public bool Connect(string ip, ushort port, string id, ref string err)
        {
            lock (_connectLock)
            {
                TcpClient tcp;
                lock (_stateLock)
                {
                    if (_running)
                    {
                        err = "The client is already connected.";
                        return false;
                    }
                    tcp = new TcpClient { NoDelay = true };
                    _tcp = tcp;
                }

                try
                {
                    IAsyncResult ar = tcp.BeginConnect(ip, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(_timeoutSeconds)))
                    {
                        throw new TimeoutException(string.Format("No answer within {0} seconds.", _timeoutSeconds));
                    }
                    tcp.EndConnect(ar);
                }
                catch (Exception ex)
                {
                    EndPending(tcp);
                    err = string.Format("Could not connect to {0}:{1}. {2}", ip, port, ex.Message);
                    return false;
                }

                string answer;
                NetworkStream stream;
                try
                {
                    stream = tcp.GetStream();
                    stream.ReadTimeout = _timeoutSeconds * 1000;
                    WriteFrame(stream, _loginChannel, Encoding.UTF8.GetBytes(id));
                    byte channel;
                    byte[] payload;
                    if (!ReadFrame(stream, out channel, out payload))
                    {
                        throw new IOException("The server closed the connection.");
                    }
                    if (channel != _loginChannel)
                    {
                        throw new IOException(string.Format("The server answered on channel {0} instead of {1}.", channel, _loginChannel));
                    }
                    answer = Utilities.BytesToString(payload);
                    stream.ReadTimeout = Timeout.Infinite;
                }
                catch (Exception ex)
                {
                    EndPending(tcp);
                    err = string.Format("No login answer from {0}:{1}. {2}", ip, port, ex.Message);
                    return false;
                }

                if (!answer.StartsWith(GeneralClasses.ServerMessage.AcceptConn, StringComparison.Ordinal))
                {
                    EndPending(tcp);
                    err = answer.Length > 0 ? answer : "The server refused the login without a reason.";
                    return false;
                }

                lock (_stateLock)
                {
                    // Close was called while logging in.
                    if (!ReferenceEquals(_tcp, tcp))
                    {
                        tcp.Close();
                        err = "The connection was closed while logging in.";
                        return false;
                    }
                    _stream = stream;
                    _running = true;
                    _readThread = new Thread(ReadLoop) { IsBackground = true, Name = "RT.Client reader" };
                    _readThread.Start(tcp);
                }
                return true;
            }
        }

        /// <summary>
        /// Sends text (UTF-8) as one frame on channel. False with err when not connected, when
        /// text is empty or when the write fails.
        /// </summary>
        public bool SendText(string text, byte channel, ref string err)
        {
            if (string.IsNullOrEmpty(text))
            {
                err = "Nothing to send: the text is empty.";
                return false;
            }
            NetworkStream stream;
            lock (_stateLock)
            {
                if (!_running)
                {
                    err = "The client is not connected.";
                    return false;
                }
                stream = _stream;
            }
            try
            {
                lock (_sendLock)
                {
                    WriteFrame(stream, channel, Encoding.UTF8.GetBytes(text));
                }
                return true;
            }
            catch (Exception ex)
            {
                err = "Send failed: " + ex.Message;
                return false;
            }
        }

        public bool isClientRunning()
        {
            return _running;
        }

        /// <summary>
        /// Ends the link (or a login in progress); isClientRunning() is false when this returns.
        /// A link that was connected ends with "Disconnected." on channel 255, on the caller's
        /// thread. With waitForReader the call also waits (up to the timeout) for the reading
        /// thread to end, so no other callback comes after it.
        /// </summary>
        public void Close(bool waitForReader)
        {
            Thread reader;
            bool wasRunning;
            lock (_stateLock)
            {
                wasRunning = _running;
                if (_tcp != null)
                {
                    _tcp.Close();
                }
                _tcp = null;
                _stream = null;
                _running = false;
                reader = _readThread;
                _readThread = null;
            }
            if (waitForReader && reader != null && reader != Thread.CurrentThread)
            {
                reader.Join(TimeSpan.FromSeconds(_timeoutSeconds));
            }
            if (wasRunning)
            {
                Deliver(Encoding.UTF8.GetBytes("Disconnected."), _statusChannel);
            }
        }

        /// <summary>
        /// Megabits per second received since the previous call.
        /// </summary>
        public decimal GetMbpsDec()
        {
            long bytes = Interlocked.Exchange(ref _bytesReceived, 0);
            double seconds = _mbpsWatch.Elapsed.TotalSeconds;
            _mbpsWatch.Restart();
            if (seconds <= 0d)
            {
                return 0m;
            }
            return (decimal)(bytes * 8d / 1000000d / seconds);
        }

        /// <summary>
        /// This machine's first non-loopback IPv4 address, or the loopback address when there is
        /// none.
        /// </summary>
        public IPAddress GetLocalIpAddress()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Print("Client.GetLocalIpAddress: " + ex.Message);
            }
            return IPAddress.Loopback;
        }

        /// <summary>
        /// Closes a socket whose login did not succeed, and forgets it unless Close already did.
        /// </summary>
        private void EndPending(TcpClient tcp)
        {
            lock (_stateLock)
            {
                if (ReferenceEquals(_tcp, tcp))
                {
                    _tcp = null;
                }
            }
            tcp.Close();
        }

        /// <summary>
        /// Runs for one connection: hands every non-empty frame to the callback until the link
        /// ends. If it ended by itself (not by Close), marks the client stopped and reports
        /// "Disconnected." on channel 255.
        /// </summary>
        private void ReadLoop(object state)
        {
            var tcp = (TcpClient)state;
            try
            {
                NetworkStream stream = tcp.GetStream();
                byte channel;
                byte[] payload;
                while (ReadFrame(stream, out channel, out payload))
                {
                    if (payload.Length > 0)
                    {
                        Deliver(payload, channel);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Print("Client.ReadLoop: " + ex.Message);
            }

            bool dropped;
            lock (_stateLock)
            {
                dropped = ReferenceEquals(_tcp, tcp);
                if (dropped)
                {
                    _running = false;
                    _tcp = null;
                    _stream = null;
                    _readThread = null;
                }
            }
            tcp.Close();
            if (dropped)
            {
                Deliver(Encoding.UTF8.GetBytes("Disconnected."), _statusChannel);
            }
        }

        private void Deliver(byte[] payload, byte channel)
        {
            try
            {
                _callback(payload, channel);
            }
            catch (Exception ex)
            {
                Debug.Print(string.Format("Client callback, channel {0}: {1}", channel, ex.Message));
            }
        }

        /// <summary>
        /// Reads one frame. False when the server closed the link cleanly before a new frame.
        /// </summary>
        private bool ReadFrame(NetworkStream stream, out byte channel, out byte[] payload)
        {
            channel = 0;
            payload = null;
            var header = new byte[5];
            if (!ReadExactly(stream, header, true))
            {
                return false;
            }
            channel = header[0];
            int length = header[1] | header[2] << 8 | header[3] << 16 | header[4] << 24;
            if (length < 0)
            {
                throw new InvalidDataException(string.Format("Frame on channel {0} has a negative length {1}.", channel, length));
            }
            payload = new byte[length];
            ReadExactly(stream, payload, false);
            return true;
        }

        /// <summary>
        /// Fills buffer from the stream. An end of stream before the first byte returns false when
        /// that is allowed (between frames); anywhere else it throws.
        /// </summary>
        private bool ReadExactly(NetworkStream stream, byte[] buffer, bool endAllowed)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int n = stream.Read(buffer, offset, buffer.Length - offset);
                if (n <= 0)
                {
                    if (offset == 0 && endAllowed)
                    {
                        return false;
                    }
                    throw new EndOfStreamException("The server closed the connection in the middle of a frame.");
                }
                Interlocked.Add(ref _bytesReceived, n);
                offset += n;
            }
            return true;
        }

        private static void WriteFrame(NetworkStream stream, byte channel, byte[] payload)
        {
            var frame = new byte[5 + payload.Length];
            frame[0] = channel;
            frame[1] = (byte)payload.Length;
            frame[2] = (byte)(payload.Length >> 8);
            frame[3] = (byte)(payload.Length >> 16);
            frame[4] = (byte)(payload.Length >> 24);
            Buffer.BlockCopy(payload, 0, frame, 5, payload.Length);
            stream.Write(frame, 0, frame.Length);
        }
    }
}
