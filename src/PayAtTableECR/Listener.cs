/*
 * Accepts TCP connections on a fixed port on a background thread and hands each accepted socket to
 * a new MessageHandler. The constructor only works out the local IPv4 address to build the
 * WhereAmI status text. StartSocketListener starts the accept thread once. Stop closes the
 * listening socket, which makes the blocked Accept throw; the empty catch then ends the thread
 * quietly. remoteIpAddress is overwritten under MessageLock with each new peer's address.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace PayAtTableECR
{
    public class Listener
    {
        public const int portNumber = 45017;
        public IPAddress remoteIpAddress { get; set; }
        Socket sock = null;
        Thread listener = null;
        public Object MessageLock = new Object();
        public readonly string WhereAmI = string.Empty;

        public Listener()
        {
            string myIp;
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
            {
                // Connecting a UDP socket sends no packet; it only picks a route, so LocalEndPoint
                // shows which local interface address reaches the probe address.
                socket.Connect(Properties.Settings.Default.ProbeAddress, 65530);
                IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                myIp = endPoint.Address.ToString();
            }
            WhereAmI = "Listening on " + myIp + ":" + portNumber;
        }

        public void StartSocketListener()
        {
            // A second call does nothing while a thread exists; Stop resets the field to null, so
            // a later call starts a fresh thread.
            if (listener == null)
            {
                listener = new Thread(RunListener);
                listener.Start();
            }

        }

        public void Stop()
        {
            if (sock != null)
            {
               sock.Close();
            }
            listener = null;
        }

        private void RunListener()
        {
            // Closes a socket left from an earlier run before binding again, so the port is not
            // held twice.
            if (sock != null)
            {
                sock.Close();
                sock = null;
            }
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                sock.Bind(new IPEndPoint(IPAddress.Any, portNumber));
                sock.Listen(5);
            }
            catch (SocketException ex)
            {
                // On bind failure the thread ends here, but the listener field stays set, so
                // StartSocketListener will not retry until Stop is called.
                MessageBox.Show(ex.Message, "Cannot listen on port " + portNumber);
                return;
            }

            try
            {
                while (true)
                {
                    Socket remote = sock.Accept();
                    if (remote == null)
                    {
                        break;
                    }
                    lock (MessageLock)
                    {
                        // Only the most recent connection's address is kept.
                        remoteIpAddress = (remote.RemoteEndPoint as IPEndPoint)?.Address;
                        MessageHandler mh = new MessageHandler(remote);
                        mh.Start();
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
