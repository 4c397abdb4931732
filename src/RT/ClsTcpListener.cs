/*
 * Connects to an IQFeed client at a given IP address in two stages. It first uses the lookup port
 * to load the market-centre list into mTimeAndSalePublic.dicListMarkets, then opens the Level-1
 * port for streaming records. Start runs these in order and raises eventIQFeedDisconnected if the
 * list cannot be loaded or the Level-1 socket does not connect within a second. After the protocol
 * and field-set commands are sent, WaitForData and OnReceive keep exactly one asynchronous receive
 * pending; together they split the stream into newline-terminated records, queue quote records and
 * raise the connection events from system messages. Subscribe, unsubscribe and unwatch commands
 * share the same socket, and Stop or DisposeTcpListener end the session.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RT
{
    /// <summary>
    /// Owns one Level-1 socket, its receive buffer and the text carried over between reads; these
    /// are shared by the send methods, the receive callback and Stop.
    /// </summary>
    public class ClsTcpListener
    {

        public delegate void eventIQFeedConnectedEventHandler();
        /// <summary>
        /// Raised when a system record starting with SysMsg.Connected arrives while the feed is not
        /// yet marked connected, not when the TCP connect succeeds; from OnReceive it runs on the
        /// socket's callback thread.
        /// </summary>
        public event eventIQFeedConnectedEventHandler eventIQFeedConnected;


        public delegate void eventIQFeedDisconnectedEventHandler();
        /// <summary>
        /// Raised when Start fails, when a receive returns zero bytes, or when a system record
        /// starting with SysMsg.Disconnected arrives while connected.
        /// </summary>
        public event eventIQFeedDisconnectedEventHandler eventIQFeedDisconnected;

        /// <summary>
        /// Set only by Stop, and only when the feed was marked connected; once true, OnReceive
        /// ignores completions and WaitForData posts no new receive.
        /// </summary>
        private bool _bExit;

        private Socket m_sockLevel1;
        /// <summary>
        /// Holds 2049 bytes per read; a record that spans two reads is rebuilt through
        /// m_sLevel1IncompleteRecord.
        /// </summary>
        private readonly byte[] m_szLevel1SocketBuffer = new byte[2048 + 1];
        /// <summary>
        /// Text after the last newline of the previous read, put in front of the next read's text
        /// so that split records are rejoined.
        /// </summary>
        private string m_sLevel1IncompleteRecord = "";
        private AsyncCallback m_pfnLevel1Callback;
        /// <summary>
        /// True when no receive is pending. WaitForData clears it before posting and OnReceive sets
        /// it after a successful EndReceive, so at most one receive is outstanding.
        /// </summary>
        private bool m_bLevel1NeedBeginReceive = true;

        private readonly mTimeAndSalePublic.VB_Config _oConfig;

        private bool _IQFeedConnected;
        public bool IQFeedConnected { get => _IQFeedConnected; set => _IQFeedConnected = value; }

        private int _portTcp;

        /// <summary>
        /// IpAdr is stored unparsed; a malformed address only surfaces in Start, where
        /// GetListMarkets catches the parse error and the disconnected event follows.
        /// </summary>
        public ClsTcpListener(string IpAdr)
        {
            IQFeedConnected = false;
            _oConfig = new mTimeAndSalePublic.VB_Config();            
            IQFeedConnected = false;
            _RemouteIpIqFeed = IpAdr;
        }
        private readonly string _RemouteIpIqFeed;

        /// <summary>
        /// Must run before any subscribe call, since SendRequestToIQFeedLevel1 drops commands until
        /// the Level-1 socket is connected. Returns once the first receive is posted, and data then
        /// arrives on callback threads.
        /// </summary>
        public void Start()
        {
            // Step 1: Get Markets
            if (!GetListMarkets())
            {
                // A failed market-list load stops Start before any Level-1 socket is created.
                eventIQFeedDisconnected?.Invoke();
                return;
            }


            //  Step 2: Connect for Level-1 data only...
            this.m_sockLevel1 = new Socket(
                AddressFamily.InterNetwork, 
                SocketType.Stream, 
                ProtocolType.Tcp)
                ;

            // Init endpoint, ip address and port
            IPAddress ip = IPAddress.Parse(_RemouteIpIqFeed);
            // Level1 resolves to the fixed port 30000.
            _portTcp = GetIQFeedPort("Level1");
            IPEndPoint ep = new IPEndPoint(ip, _portTcp);
            // BeginConnect is waited on for at most 1000 ms; on a timeout the disconnected event
            // fires and no commands are sent.
            try
            {
                // Connect the socket
                if (!m_sockLevel1.BeginConnect(ep, null, null).AsyncWaitHandle.WaitOne(1000))
                {
                    PublicVar.oLoggerWorker.Print("Start Level1 socket: Connection fail (timeout)");
                    if (eventIQFeedDisconnected != null) eventIQFeedDisconnected();
                    return;
                }

                // Parameter "S,SET PROTOCOL" is best set immediately after connection, that the transientness of anything being put according
                SendRequestToIQFeedLevel1(string.Format("S,SET PROTOCOL,{0}{1}", _oConfig.most_recent_protocol, Constants.vbCrLf));


                //  Request desired fields for Level-1 (fields listed in updFields)
                SendRequestToIQFeedLevel1("S,SELECT UPDATE FIELDS," + GetFieldSet() + Constants.vbCrLf);




                //  Step 3: And wait for data
                WaitForData("Level1");
            }

            // Catch any socket exceptions here...
            catch (SocketException e)
            {
                PublicVar.oLoggerWorker.Print("Start Level1 socket: Connection fail (timeout)");
                if (eventIQFeedDisconnected != null) eventIQFeedDisconnected();
                return;
            }
        }

        public void Start1()
        {


        }

        /// <summary>
        /// Builds the comma-separated list for SELECT UPDATE FIELDS from the updFields names, in
        /// the order Enum.GetNames returns them (by underlying value). It stops before the name of
        /// updFields.Lf and turns underscores into spaces. Example: names Last_Size, Bid, Lf, Ask
        /// give "Last Size,Bid", and if Lf comes first the result is empty.
        /// </summary>
        private string GetFieldSet()
        {
            string[] strFieldSet;
            string strHaltFlag;
            string strTemp = String.Empty;

            strFieldSet = Enum.GetNames(typeof(mTimeAndSalePublic.updFields));

            // Lop off "garbage" HAltFlag
            strHaltFlag = Enum.GetName(typeof(mTimeAndSalePublic.updFields), mTimeAndSalePublic.updFields.Lf);

            foreach (var strField in strFieldSet)
            {
                if (strField.Equals(strHaltFlag))
                {
                    // Names after the marker are never sent.
                    break;
                }
                else
                {
                    if (String.IsNullOrEmpty(strTemp))
                    {
                        strTemp = strField.Replace('_', ' ');
                    }
                    else
                    {
                        strTemp = strTemp + "," + strField.Replace('_', ' ');
                    }
                }
            }

            return strTemp;
        }

        /// <summary>
        /// UNWATCH ALL and the graceful Disconnect run only while the feed is marked connected, and
        /// only then is _bExit set. Close runs in every case, also when Start never connected.
        /// </summary>
        public void Stop()
        {
            if (IQFeedConnected)
            {
                RemoveAllWatches();
                m_sockLevel1?.Disconnect(false);
                _bExit = true;
            }
            m_sockLevel1?.Close();
        }

        public void Stop1()
        {

        }

        /// <summary>
        /// Afterwards the socket field is null, so later sends are dropped by the null check in
        /// SendRequestToIQFeedLevel1, and the shared static market list is emptied.
        /// </summary>
        public void DisposeTcpListener()
        {

            this.Stop();
            mTimeAndSalePublic.dicListMarkets.Clear();
            this.m_sockLevel1 = null;
        }

        /// <summary>
        /// Sends w followed by the symbol and CRLF; nothing is sent unless the Level-1 socket is
        /// connected, and no reply is awaited.
        /// </summary>
        public void SubscribeForQuote(string Symbol)
        {
            this.SendRequestToIQFeedLevel1("w" + Symbol + "\r\n");
        }

        /// <summary>
        /// Same as SubscribeForQuote, but with the r command.
        /// </summary>
        public void UnSubscribeForQuote(string Symbol)
        {
            this.SendRequestToIQFeedLevel1("r" + Symbol + "\r\n");
        }

        public void RemoveAllWatches()
        {
            this.SendRequestToIQFeedLevel1("S,UNWATCH ALL" + "\r\n");
        }


        /// <summary>
        /// Only the name Level1 is handled, and any other name does nothing. The callback is
        /// created once and reused, and the socket name travels as the async state so that
        /// OnReceive can check which socket completed.
        /// </summary>
        public void WaitForData(string sSocketName)
        {
            if (sSocketName.Equals("Level1"))
            {
                if (this.m_pfnLevel1Callback == null)
                {
                    this.m_pfnLevel1Callback = new AsyncCallback(this.OnReceive);
                }

                if (this.m_bLevel1NeedBeginReceive & !_bExit)
                {
                    this.m_bLevel1NeedBeginReceive = false;
                    this.m_sockLevel1.BeginReceive(m_szLevel1SocketBuffer, 0, m_szLevel1SocketBuffer.Length, SocketFlags.None, this.m_pfnLevel1Callback, sSocketName);
                }

            }
        }

        /// <summary>
        /// Runs on a callback thread for each completed receive. It rejoins the carried-over text,
        /// dispatches each complete line by its first character, saves the unterminated tail and
        /// then posts the next receive.
        /// </summary>
        private void OnReceive(IAsyncResult asyn)
        {
            if (!_bExit)
            {
                try
                {
                    // AsyncState is the socket name passed in by WaitForData.
                    if (asyn.AsyncState.ToString().Equals("Level1") == true)
                    {
                        int iNumberOfCharacters = 0;

                        // EndReceive returns 0 when the peer closes: the feed is then disconnected
                        // and no further receive is posted.
                        iNumberOfCharacters = this.m_sockLevel1.EndReceive(asyn);
                        if (iNumberOfCharacters == 0)
                        {
                            IQFeedConnected = false;
                            eventIQFeedDisconnected?.Invoke();
                            return;
                        }
                        // Reset before parsing so that the WaitForData calls below, including the
                        // one in the catch, can post again. An exception from EndReceive itself
                        // leaves the flag false, so then no further receive is posted.
                        this.m_bLevel1NeedBeginReceive = true;
                        // ASCII decoding maps each byte to one char, so the string length equals
                        // the byte count.
                        string strMessage = Encoding.ASCII.GetString(this.m_szLevel1SocketBuffer, 0, iNumberOfCharacters);
                        strMessage = this.m_sLevel1IncompleteRecord + strMessage;
                        this.m_sLevel1IncompleteRecord = "";

                        string sRecord = "";
                        int iIndex = 0;
                        int iIndexNext = -1;

                        int strLen = strMessage.Length;
                        while (true)
                        {
                            iIndexNext = strMessage.IndexOf('\n', iIndex);
                            if (iIndexNext < 0)
                                break;
                            // Records keep their trailing '\n' (and any '\r' before it), so a
                            // record is never empty and First() has a character to return.
                            sRecord = strMessage.Substring(iIndex, iIndexNext - iIndex + 1);

                            switch (sRecord.First())
                            {
                                case 'F':
                                    Debug.Print(string.Format("ProcessFundamentalMsg: {0}", sRecord));
                                    break;
                                case 'E':
                                    Debug.Print(string.Format("ProcessErrorMessage: {0}", sRecord));
                                    break;
                                case 'P':
                                case 'Q':
                                    // P and Q records are queued to the shared quote worker rather
                                    // than parsed on this callback thread.
                                    mTimeAndSalePublic.oQuoteWorker.SubmitTask(new taskQ(sRecord, String.Empty, false));
                                    break;
                                case 'S':

                                    Debug.Print("ProcessSystemMsg: {0}", sRecord);
                                    // Because of the flag check, a repeated connected message
                                    // raises the event only once, until a disconnected message or
                                    // a zero-byte read resets the flag.
                                    if (!IQFeedConnected && sRecord.StartsWith(mTimeAndSalePublic.SysMsg.Connected))
                                    {
                                        IQFeedConnected = true;
                                        if (eventIQFeedConnected != null) eventIQFeedConnected();
                                    }
                                    else if (IQFeedConnected && sRecord.StartsWith(mTimeAndSalePublic.SysMsg.Disconnected))
                                        {
                                            IQFeedConnected = false;
                                            if (eventIQFeedDisconnected != null) eventIQFeedDisconnected();
                                        }
                                    break;
                                case 'n':
                                    Debug.Print(String.Format("ProcessOtherMessage: {0}", sRecord));
                                    break;
                            }

                            if (iIndexNext == strLen)
                                break;
                            // Example: for "Q,A\nQ,B" the record "Q,A\n" is taken from indexes 0
                            // to 3 and iIndex moves to 4. No further newline is found, so "Q,B" is
                            // left as the carry-over.
                            iIndex = iIndexNext + 1;
                        }
                        // Empty when the read ended exactly on a newline.
                        this.m_sLevel1IncompleteRecord = strMessage.Substring(iIndex);
                        WaitForData("Level1");
                    }
                }
                catch (Exception ex)
                {
                    Debug.Print(String.Format("IqFeed OnReceive ERROR: {0}", ex.Message));
                    // The partial record is dropped on any error so that a bad fragment is not put
                    // in front of later data.
                    this.m_sLevel1IncompleteRecord = "";
                    WaitForData("Level1");                    
                }
            }
        }

        /// <summary>
        /// Blocking counterpart of the WaitForData and OnReceive pair. It reads in a loop with a 20
        /// ms pause until _bExit is set, logs each record by type without queuing quotes, and
        /// closes the socket when it leaves.
        /// </summary>
        private void tcpDataListener()
        {
            try
            {

                do
                {
                    int iNumberOfCharacters =
                        this.m_sockLevel1.Receive(this.m_szLevel1SocketBuffer, 0, this.m_szLevel1SocketBuffer.Length, SocketFlags.None);

                    string strMessage =
                        Encoding.ASCII.GetString(this.m_szLevel1SocketBuffer, 0, iNumberOfCharacters);
                    strMessage = this.m_sLevel1IncompleteRecord + strMessage;
                    this.m_sLevel1IncompleteRecord = "";

                    string sRecord = "";
                    int iIndexNext;
                    while (strMessage.Length > 0)
                    {
                        iIndexNext = strMessage.IndexOf("\n", StringComparison.Ordinal);
                        // An empty line (a '\n' at index 0) is skipped; a line with no newline yet
                        // is kept as incomplete.
                        if (iIndexNext >= 0)
                        {
                            // The record here excludes the newline, unlike in OnReceive.
                            sRecord = strMessage.Substring(0, iIndexNext);

                            switch (sRecord.FirstOrDefault())
                            {
                                case 'E':
                                    Debug.Print(String.Format("ProcessErrorMessage: {0}", sRecord));
                                    break;
                                case 'F':
                                    Debug.Print(String.Format("ProcessFundamentalMsg: {0}", sRecord));
                                    break;
                                case 'N':
                                    Debug.Print(String.Format("ProcessNewsHeadlineMsg: {0}", sRecord));
                                    break;
                                case 'P':
                                case 'Q':
                                    Debug.Print(String.Format("ProcessUpdateMsg: {0}", sRecord));
                                    break;
                                case 'R':
                                    Debug.Print(String.Format("ProcessRegionalMsg: {0}", sRecord));
                                    break;
                                case 'S':
                                    Debug.Print(String.Format("ProcessSystemMsg: {0}", sRecord));
                                    if (!IQFeedConnected && sRecord.StartsWith(mTimeAndSalePublic.SysMsg.Connected))
                                    {
                                        IQFeedConnected = true;
                                        if (eventIQFeedConnected != null) eventIQFeedConnected();
                                    }
                                    else if (IQFeedConnected && sRecord.StartsWith(mTimeAndSalePublic.SysMsg.Disconnected))
                                        {
                                            IQFeedConnected = false;
                                            if (eventIQFeedDisconnected != null) eventIQFeedDisconnected();
                                        }
                                    break;
                            }

                            // Adding 1 to the length also removes the '\n' that ended the record
                            // from the front of the buffer.
                            strMessage = strMessage.Substring(sRecord.Length + 1);
                        }
                        else
                        {
                            this.m_sLevel1IncompleteRecord = strMessage;
                            strMessage = "";
                        }
                    }
                    Thread.Sleep(20);

                } while (!_bExit);
                Debug.Print("tcpDataListener: Received STOP command");
            }

            catch (Exception ex)
            {
                Debug.Print("tcpDataListener: Error - " + ex.ToString());

            }
            finally
            {
                this.m_sockLevel1.Close();
            }
            Debug.Print("tcpDataListener: Delicate exit");
        }

        /// <summary>
        /// Encodes the command as ASCII and sends it synchronously. A short send or a
        /// SocketException is only logged, and nothing happens when the socket is null or not
        /// connected.
        /// </summary>
        private void SendRequestToIQFeedLevel1(string sCommand)
        {
            if (m_sockLevel1 != null && m_sockLevel1.Connected)
            {
                byte[] l_sendRequest = System.Text.Encoding.ASCII.GetBytes(sCommand);

                int l_intRecievedBytes = l_sendRequest.Length;
                try
                {
                    if (m_sockLevel1.Send(l_sendRequest, l_intRecievedBytes, SocketFlags.None) != l_intRecievedBytes)
                    {
                        Debug.Print("Error Sending Request: " + sCommand.TrimEnd("\r\n".ToCharArray()));
                    }
                    else
                    {
                        Debug.Print("Request Sent Successfully: " + sCommand.TrimEnd("\r\n".ToCharArray()));
                    }
                }
                catch (SocketException e)
                {
                    Debug.Print("Socket Error Sending Request:" + Constants.vbCrLf + sCommand.TrimEnd("\r\n".ToCharArray()) + Constants.vbCrLf + e.Message);
                }
            }
        }

        /// <summary>
        /// Maps a connection name to its TCP port; this class only asks for Level1 and Lookup.
        /// </summary>
        private int GetIQFeedPort(string sPortName)
        {
            string l_strPort = "";

            // Level1 and Lookup ports are fixed; the others read from the registry (with a fallback value if the value does not exist)
            switch (sPortName)
            {
                case "Level1":
                    l_strPort = "30000";
                    break;

                case "Lookup":
                    l_strPort = "30100";
                    break;

                case "Level2":
                    l_strPort = Conversions.ToString(Microsoft.Win32.Registry
                        .GetValue(@"HKEY_CURRENT_USER\Software\DTN\IQFeed\Startup", "Level2Port", "9200"));
                    break;

                case "Admin":
                    l_strPort = Conversions.ToString(Microsoft.Win32.Registry
                                                       .GetValue(@"HKEY_CURRENT_USER\Software\DTN\IQFeed\Startup", "AdminPort", "9300"));
                    break;

                case "Derivative":
                    l_strPort = Conversions.ToString(Microsoft.Win32.Registry
                                                       .GetValue(@"HKEY_CURRENT_USER\Software\DTN\IQFeed\Startup", "DerivativePort", "9400"));
                    break;
            }

            return Conversions.ToInteger(l_strPort);
        }

        /// <summary>
        /// Opens a short-lived TCP connection to the lookup port, sends SLM, reads the reply for up
        /// to about 3 seconds and fills dicListMarkets with code-to-name pairs. Returns false on
        /// any connect, send or read failure, so Start stops before opening Level 1.
        /// </summary>
        private bool GetListMarkets()
        {

            string l_strRequest = "SLM\r\n";

            TcpClient l_TcpClient = new TcpClient();
            NetworkStream l_NetworkStream;
            try
            {
                IPAddress ip = IPAddress.Parse(_RemouteIpIqFeed);
                // A timeout is only logged; GetStream then throws on the unconnected client and
                // the outer catch closes it and returns false.
                if (!l_TcpClient.BeginConnect(ip, GetIQFeedPort("Lookup"), null, null).AsyncWaitHandle.WaitOne(1000))
                {
                    PublicVar.oLoggerWorker.Print("GetListMarkets: Connection fail (timeout)");
                }
                
                l_NetworkStream = l_TcpClient.GetStream();

                try
                {
                    if (l_NetworkStream.CanWrite)
                    {
                        byte[] l_sendRequest = System.Text.Encoding.ASCII.GetBytes(l_strRequest);
                        l_NetworkStream.Write(l_sendRequest, 0, l_sendRequest.Length);

                        Debug.Print("Request Sent Successfully: " + l_strRequest);
                        l_NetworkStream.Flush();
                    }
                    else
                    {
                        Debug.Print("Unable to send request: " + l_strRequest.TrimEnd("\r\n".ToCharArray()));
                        l_NetworkStream.Close();
                        l_TcpClient.Close();
                        return false;
                    }
                }

                catch (Exception e)
                {

                    Debug.Print("Caught Exception while sending request: " + l_strRequest.TrimEnd("\r\n".ToCharArray()));
                    Debug.Print("Exception: " + (e.InnerException ?? e).Message);
                    PublicVar.oLoggerWorker.Print("GetListMarkets: Connection Error1");
                    l_NetworkStream.Close();
                    l_TcpClient.Close();
                    return false;
                }
            }

            catch (Exception e)
            {
                PublicVar.oLoggerWorker.Print("GetListMarkets: Connection Error");
                l_TcpClient.Close();
                return false;
            }


            // Cleared only after the request was sent, so an earlier failure keeps the previous
            // list, while a read failure after this point leaves it empty.
            mTimeAndSalePublic.dicListMarkets.Clear();

            // By standard MKT end with !ENDMSG! string and LF
            string szTextBuf = "";
            // Start of the 3-second limit, taken after the connect and the send.
            DateTime rDate = DateTime.Now;

            // Reading stops at the terminator line or at any text containing "ERROR"; an error
            // reply gives no market list.
            while (!szTextBuf.EndsWith("!ENDMSG!,\r\n") & !szTextBuf.Contains("ERROR"))
            {
                byte[] l_Bufffer = new byte[65535 + 1];
                // Polls without blocking or pausing. The terminator must be the very last text
                // received, because any text after it keeps the loop running until the time limit.
                if (l_NetworkStream.DataAvailable)
                {
                    int l_intRecievedBytes = l_NetworkStream.Read(l_Bufffer, 0, l_Bufffer.Length);
                    szTextBuf += Encoding.ASCII.GetString(l_Bufffer, 0, l_intRecievedBytes);
                }
                // Time-out
                var dT = DateTime.Now.Subtract(rDate);
                // The whole read is limited to about 3 seconds from the start.
                if (dT.TotalSeconds > 3 || szTextBuf.Contains("ERROR"))
                {
                    l_NetworkStream.Close();
                    l_TcpClient.Close();
                    return false;
                }
            }

            // Splits on '\r' and '\n' as separate characters with empty entries removed, so CRLF
            // pairs leave no blank lines.
            var lines = szTextBuf.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                if (line.Contains("!ENDMSG!"))
                    break;

                // Empty fields are removed, so a blank field shifts the later positions. Example:
                // "7,ABC,Desc" gives code 7 and name "ABC".
                var fields = line.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // A line without a numeric code and a name is no market centre and is skipped.
                if (fields.Length < 2 || !int.TryParse(fields[0], out int code))
                    continue;
                Debug.Print("Fill ListOfMarkets dic: Code {0} Name {1}", fields[0], fields[1]);
                // A repeated code makes Add throw, which is not caught here.
                mTimeAndSalePublic.dicListMarkets.Add(code, fields[1]);

            }


            l_NetworkStream.Close();
            l_TcpClient.Close();
            return true;
        }
    }
}
