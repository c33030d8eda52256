// DataPortLib / SerialPortLib example: starts its own peers on 127.0.0.1 (a TCP echo, a UDP sender and a
// "Bluetooth" serial echo reached through the Android Bluetooth stand-in), opens tcp://, udp:// and com://
// ports through DataPort.CreateDataPort, and prints what went each way.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.Bluetooth;
using EvraNo.DataPortLib;

static class Program
{
    static int Main()
    {
        bool ok = true;

        int tcpPort = StartTcpEcho();
        ok &= Exchange("tcp://127.0.0.1:" + tcpPort, "hello over tcp", null);

        // A udp:// port listens on its own port and sends to HOST:PORT, so on loopback its datagram comes back
        // to itself; a peer socket on another port sends it a second datagram.
        int udpPort = FreeUdpPort();
        ok &= Exchange("udp://127.0.0.1:" + udpPort, "hello over udp", () =>
        {
            using var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            peer.Send(Encoding.ASCII.GetBytes("reply from udp peer"), new IPEndPoint(IPAddress.Loopback, udpPort));
        });

        Console.WriteLine("Network interfaces (IPv4):");
        foreach (NetworkInterfaceInformation info in DataPort.GetNetworkInterfaceInformation())
            Console.WriteLine($"  {info.Address,-15} mask {info.Mask,-15} broadcast {info.BroadcastAddress}");

        int btPort = StartTcpEcho();
        Environment.SetEnvironmentVariable(BluetoothAdapter.DevicesSetting, "00:11:22:33:44:55=EvtaLix Serial@127.0.0.1:" + btPort);
        var ids = new List<string>();
        var names = new List<string>();
        DataPort.DetectValidDataPorts(ids, names);
        Console.WriteLine("Paired serial ports:");
        for (int i = 0; i < ids.Count; i++)
            Console.WriteLine($"  {ids[i]}  \"{names[i]}\"");
        ok &= ids.Count > 0 && Exchange(ids[0], "hello over bluetooth serial", null);

        Console.WriteLine(ok ? "OK" : "FAILED");
        return ok ? 0 : 1;
    }

    // Opens the port, writes the text, then reads until the echo (and the peer's datagram, if any) is back.
    static bool Exchange(string identifier, string text, Action peerSend)
    {
        DataPort port = DataPort.CreateDataPort(identifier);
        if (port == null)
        {
            Console.WriteLine($"{identifier}: open failed");
            return false;
        }
        byte[] data = Encoding.ASCII.GetBytes(text);
        Console.WriteLine($"{identifier}: opened ({port.GetDataPortIdentifier()})");
        Console.WriteLine($"  wrote {data.Length} bytes: \"{text}\" -> {port.WriteBuffer(data, data.Length)}");
        peerSend?.Invoke();
        int expected = peerSend == null ? 1 : 2, got = 0;
        var watch = Stopwatch.StartNew();
        while (got < expected && watch.ElapsedMilliseconds < 3000)
        {
            byte[] buffer = new byte[256];
            int read = 0;
            if (port.ReadBuffer(ref buffer, buffer.Length, ref read, 100))
            {
                Console.WriteLine($"  read  {read} bytes: \"{Encoding.ASCII.GetString(buffer, 0, read)}\"");
                got++;
            }
            else
                System.Threading.Thread.Sleep(10);
        }
        Console.WriteLine($"  closed -> {port.ClosePort()}");
        return got == expected;
    }

    // Echo peer: every connection gets back what it sends.
    static int StartTcpEcho()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                NetworkStream stream = client.GetStream();
                _ = stream.CopyToAsync(stream);
            }
        });
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    static int FreeUdpPort()
    {
        using var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
    }
}
