using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RT
{
    public class ClsUDP_Listener
    {
        private int _portUDP;

        public delegate void DataRecivedByUDPEventHandler(DataRecivedByUDP_EventArgs e);

        public event DataRecivedByUDPEventHandler DataRecivedByUDP;

        public class DataRecivedByUDP_EventArgs : EventArgs
        {
            private readonly string _msg;
            public string ReceivedMesage
            {
                get
                {
                    return _msg;
                }
            }

            public DataRecivedByUDP_EventArgs(string msg)
            {
                _msg = msg;
            }
        }
        //-----------------------------------
        public void Start(int LocalPortUDP)
        {
            _portUDP = LocalPortUDP;
            // A background thread does not keep the process alive, so the loop ends with the
            // application even without Stop.
            Thread thListenerUDP = new Thread(udpDataReceiver);
            thListenerUDP.IsBackground = true;
            thListenerUDP.Start();
        }
        //------------------------------------
        public void Stop()
        {
            // A separate short-lived sender is used because the listening socket is blocked inside
            // Receive on the other thread.
            UdpClient udpClient = new UdpClient();
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse("127.0.0.1"), _portUDP);
            byte[] bytes = Encoding.UTF8.GetBytes(mTimeAndSalePublic.protocolUDP.StopUDPLstnr);
            udpClient.Send(bytes, bytes.Length, ep);
            udpClient.Close();
        }
        //------------------------------------
        private void udpDataReceiver()
        {
            UdpClient udpServer = new UdpClient(_portUDP);
            try
            {
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, _portUDP);
                bool isCmdStop = false;
                do
                {
                    // Blocks until a packet arrives, and overwrites remoteEP with the sender's
                    // address and port.
                    byte[] data = udpServer.Receive(ref remoteEP);
                    string txt = Encoding.UTF8.GetString(data);
                    Debug.Print("UDP packet received from {0} port:{1} Text:{2}", remoteEP.Address, remoteEP.Port, txt);
                    // Copying the delegate to a local keeps an unsubscribe between the null check
                    // and the call from causing a null call. Handlers run on the listener thread.
                    DataRecivedByUDPEventHandler handler = DataRecivedByUDP;
                    if (handler != null)
                    {
                        handler(new DataRecivedByUDP_EventArgs(txt));
                    }
                    // Checked after the event is raised, so subscribers also receive the stop
                    // command text.
                    isCmdStop = txt == mTimeAndSalePublic.protocolUDP.StopUDPLstnr;
                } while (!isCmdStop);
                Debug.Print("Got STOP command for UDP");
            }
            catch (Exception ex)
            {
                Debug.Print("udpDataReceiver: Error - " + ex.ToString());
            }
            finally
            {
                udpServer.Close();
            }
        }
    }
}
