using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvraNo.SerialPortLib;
using Xunit;

namespace EvtaLix.Tests
{
    /// <summary>Peers on 127.0.0.1 and the Bluetooth stand-in's paired-device setting.</summary>
    internal static class Loopback
    {
        public static int StartTcpEcho()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint once Start has run.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // This accept loop runs for the rest of the process, and nothing stops the listener.
            Task.Run(async () =>
            {
                while (true)
                {
                    NetworkStream stream = (await listener.AcceptTcpClientAsync()).GetStream();
                    // Copying a stream into itself sends each received byte back. The task is
                    // discarded so the loop can accept the next client at once.
                    _ = stream.CopyToAsync(stream);
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public static int ClosedTcpPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // After Stop the port was free a moment ago and has no listener, so a connection to it
            // is expected to get no answer.
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The variable is process-wide, so a later call replaces the devices set by an earlier
        /// test.
        /// </summary>
        public static void SetPairedDevices(string devices) => Environment.SetEnvironmentVariable("EVTALIX_BT_DEVICES", devices);

        public static void WaitFor(Func<bool> condition)
        {
            // Polls at most 300 times with 10 ms sleeps, about three seconds, and returns quietly
            // on timeout. The asserts that follow are what fail.
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(10);
        }
    }

    [Collection("Bluetooth setting")]
    public class SerialPortTests
    {
        [Fact]
        public void Open_write_read_close_through_paired_device()
        {
            Loopback.SetPairedDevices("00:11:22:33:44:55=OBD Serial@127.0.0.1:" + Loopback.StartTcpEcho());
            var port = new SerialPort { PortID = "00:11:22:33:44:55" };

            port.Open();
            Assert.True(port.IsOpen);
            Assert.Equal("OBD Serial", port.DeviceName);
            port.Write("ping");
            Loopback.WaitFor(() => port.BytesToRead == 4);
            var buffer = new byte[8];
            Assert.Equal(4, port.Read(buffer, 0, 8));
            Assert.Equal("ping", Encoding.ASCII.GetString(buffer, 0, 4));
            Assert.Equal(0, port.BytesToRead);
            port.Close();
            Assert.False(port.IsOpen);
        }

        [Fact]
        public void Reads_more_than_the_read_buffer_across_its_wrap()
        {
            Loopback.SetPairedDevices("00:11:22:33:44:55=OBD Serial@127.0.0.1:" + Loopback.StartTcpEcho());
            var port = new SerialPort { PortID = "00:11:22:33:44:55" };
            port.Open();
            byte[] sent = Enumerable.Range(0, 1500).Select(i => (byte)(i * 7)).ToArray();
            port.Write(sent);

            var received = new byte[1500];
            int total = 0;
            // Each poll adds what Read returned to total and asks for at most 700 bytes or what
            // remains. Once all 1500 bytes have arrived, the reads are 700, 700 and 100.
            Loopback.WaitFor(() => (total += port.Read(received, total, Math.Min(700, 1500 - total))) == 1500);
            port.Close();

            Assert.Equal(sent, received);
        }

        [Fact]
        public void Open_fails_quietly_when_the_device_does_not_answer()
        {
            Loopback.SetPairedDevices("00:11:22:33:44:55=OBD Serial@127.0.0.1:" + Loopback.ClosedTcpPort());
            var port = new SerialPort { PortID = "00:11:22:33:44:55" };

            // No exception is expected here. A failed connection shows only as IsOpen staying
            // false.
            port.Open();

            Assert.False(port.IsOpen);
        }
    }
}
