/*
 * Exercises DataPort's TCP, UDP and Bluetooth-style com ports against loopback peers from the
 * Loopback helper, plus its identifier parsing and broadcast address arithmetic. ReadText waits on
 * ReadBuffer and turns the bytes read into text, so each exchange is a write followed by a read of
 * the same text. The tests share the "Bluetooth setting" collection because one of them sets the
 * list of paired devices through Loopback.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using EvraNo.DataPortLib;
using Xunit;

namespace EvtaLix.Tests
{
    [Collection("Bluetooth setting")]
    public class DataPortTests
    {
        private static string ReadText(DataPort port)
        {
            // The 64-byte buffer holds the short test messages, and read receives the count that
            // bounds the decoded text.
            var buffer = new byte[64];
            int read = 0;
            // Loopback.WaitFor is handed the ReadBuffer call instead of reading once, since the
            // echo or datagram may not have arrived yet.
            Loopback.WaitFor(() => port.ReadBuffer(ref buffer, buffer.Length, ref read, 100));
            return Encoding.ASCII.GetString(buffer, 0, read);
        }

        [Fact]
        public void Tcp_port_exchanges_with_an_echo_peer_and_keeps_its_flags()
        {
            DataPort port = DataPort.CreateDataPort("tcp://127.0.0.1:" + Loopback.StartTcpEcho(), PDATAPORT_FLAG.FLAG_DISABLE_ASYNC_IO);

            // The flag given at creation is read back unchanged.
            Assert.Equal(PDATAPORT_FLAG.FLAG_DISABLE_ASYNC_IO, port.GetDataPortFlags());
            Assert.True(port.WriteBuffer(Encoding.ASCII.GetBytes("over tcp"), 8));
            Assert.Equal("over tcp", ReadText(port));
            Assert.True(port.ClosePort());
        }

        [Fact]
        public void Udp_port_reads_its_own_loopback_datagram_and_a_peer_datagram()
        {
            int udpPort;
            // A throwaway UdpClient bound to port 0 lets the system pick a free port, and it is
            // closed before the DataPort uses the same number.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                udpPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            DataPort port = DataPort.CreateDataPort("udp://127.0.0.1:" + udpPort);

            // The port sends to the address and port it listens on, so its own datagram comes back
            // to it.
            Assert.True(port.WriteBuffer(Encoding.ASCII.GetBytes("over udp"), 8));
            Assert.Equal("over udp", ReadText(port));
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                peer.Send(Encoding.ASCII.GetBytes("from peer"), new IPEndPoint(IPAddress.Loopback, udpPort));
            Assert.Equal("from peer", ReadText(port));
            port.ClosePort();
        }

        [Fact]
        public void Identifiers_give_address_and_port()
        {
            Assert.Equal("10.1.2.3", DataPortTCP.GetSocketAddressFromIdentifierString("tcp://10.1.2.3:35000"));
            Assert.Equal(35000, DataPortTCP.GetSocketPortFromIdentifierString("tcp://10.1.2.3:35000"));
            // A UDP identifier without a port gives 0.
            Assert.Equal(0, DataPortUDP.GetSocketPortFromIdentifierString("udp://10.1.2.3"));
            Assert.Equal("00:11:22:33:44:55", DataPortBT.GetSocketAddressFromIdentifierString("com://00:11:22:33:44:55"));
            // An unknown scheme yields null rather than an exception.
            Assert.Null(DataPort.CreateDataPort("usb://1"));
        }

        [Fact]
        public void Broadcast_address_is_the_address_with_the_host_bits_set()
        {
            Assert.Equal(IPAddress.Parse("10.1.7.255"), DataPort.GetBroadcastAddressFromNetAddress(IPAddress.Parse("10.1.5.7"), IPAddress.Parse("255.255.252.0")));
            // Single fails unless exactly one interface reports 127.0.0.1.
            NetworkInterfaceInformation loopback = DataPort.GetNetworkInterfaceInformation().Single(i => i.Address.Equals(IPAddress.Loopback));
            Assert.Equal(IPAddress.Parse("127.255.255.255"), loopback.BroadcastAddress);
        }

        [Fact]
        public void Detected_paired_ports_open_as_com_ports()
        {
            // Entries are address=name@host:port separated by semicolons: the first reaches a live
            // echo server, while the second, at port 1, is only listed and never opened.
            Loopback.SetPairedDevices("00:11:22:33:44:55=OBD Serial@127.0.0.1:" + Loopback.StartTcpEcho() + ";66:77:88:99:AA:BB=Gauge@127.0.0.1:1");
            var ids = new List<string>();
            var names = new List<string>();

            DataPort.DetectValidDataPorts(ids, names);

            Assert.Equal(new[] { "com://00:11:22:33:44:55", "com://66:77:88:99:AA:BB" }, ids);
            Assert.Equal(new[] { "OBD Serial", "Gauge" }, names);
            // Opening the first id connects through to the echo server, so the write comes
            // straight back.
            DataPort port = DataPort.CreateDataPort(ids[0]);
            Assert.True(port.WriteBuffer(Encoding.ASCII.GetBytes("over rfcomm"), 11));
            Assert.Equal("over rfcomm", ReadText(port));
            port.ClosePort();
        }
    }
}
