/*
 * Broadcast-capable UDP for the shared code, registered as the Android Xamarin.Forms dependency
 * for IUDPSocket. Connect rebuilds the socket through reset, sets the destination, binds to all
 * local interfaces on the same port and starts a background receive task. The task copies each
 * datagram into a new array and passes it to the single callback given to SubscribeToDataReceived.
 * Send targets the endpoint chosen in Connect. Close clears the running flag and closes the
 * socket. The caller's thread and the receive task share the socket, the flag and the callback.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UDP_Socket;
using UDP_Socket.Android;
using Xamarin.Forms;

[assembly: Dependency(typeof(UDPSocket_Android))]
namespace UDP_Socket.Android
{
    public class UDPSocket_Android : IUDPSocket
    {
        private Socket socket;
        private bool b_threadRunningFlag;
        private EndPoint receiveEndPoint;
        private EndPoint sendEndPoint;
        private int port;
        private Action<byte[]> DataReceived;

        public UDPSocket_Android()
        {
            // A no-op default lets the receive loop call the callback before anyone subscribes.
            DataReceived = new Action<byte[]>((byte[] b) => { });
        }

        public void Connect(string address, int port)
        {
            this.reset();
            this.sendEndPoint = new IPEndPoint(IPAddress.Parse(address), port);
            this.port = port;

            var bound = false;
            b_threadRunningFlag = true;
            // This runs at most once. Either the bind succeeds and sets bound, or an exception
            // clears the flag. A failure is swallowed and Connect returns without telling the
            // caller.
            while (!bound && b_threadRunningFlag)
            {
                try
                {
                    // The local port equals the destination port, so replies on that port reach
                    // this socket.
                    EndPoint bindEndPoint = new IPEndPoint(IPAddress.Parse("0.0.0.0"), port);
                    socket.EnableBroadcast = true;
                    socket.Bind(bindEndPoint);
                    this.runReceiveThread();
                    bound = true;
                }
                catch (SocketException)
                {
                    b_threadRunningFlag = false;
                }
                catch (Exception)
                {
                    b_threadRunningFlag = false;
                }
            }
        }

        /// <summary>
        /// Send errors are swallowed and the data is silently dropped. The null check only matters
        /// before the first Connect.
        /// </summary>
        public void Send(byte[] data)
        {
            if (socket != null)
            {
                try
                {
                    socket.SendTo(data, sendEndPoint);
                }
                catch (SocketException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Assigning replaces any earlier callback; there is one subscriber at a time.
        /// </summary>
        public void SubscribeToDataReceived(Action<byte[]> DataReceived)
        {
            this.DataReceived = DataReceived;
        }

        public void Close()
        {
            // The flag is cleared before closing, so the receive loop stops at its next check.
            b_threadRunningFlag = false;
            try {
                socket.Close();
            } catch(Exception) { }
        }

        private void reset()
        {
            this.b_threadRunningFlag = false;
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            receiveEndPoint = new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0);
            sendEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 0);
            port = 16717;
        }

        private void runReceiveThread()
        {
            // One buffer is reused for every receive, which is why each datagram is copied out
            // below.
            var data = new byte[1024];
            Task.Run(() =>
            {
                while (true)
                {
                    if (!b_threadRunningFlag)
                    {
                        break;
                    }
                    try
                    {
                        var byteCount = socket.ReceiveFrom(data, ref receiveEndPoint);
                        // Trimmed to byteCount, so a 300-byte datagram arrives as its own
                        // 300-element array.
                        var UDPData = new byte[byteCount];
                        Buffer.BlockCopy(data, 0, UDPData, 0, byteCount);
                        // The callback runs on the background task thread, not the UI thread.
                        DataReceived(UDPData);
                    }
                    catch (SocketException)
                    {
                    }
                }
            });
        }
    }
}
