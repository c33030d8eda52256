// Stand-in for the hardware (entry point): runs the Device on UDP. Answers each datagram to the sender's address on
// the app's port, sends every node's heartbeat each second to the app it last heard, and reads commands on stdin.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EvtaLixDevice
{
    static class Program
    {
        const string Usage = "usage: Device [--bind ADDRESS] [--port PORT] [--vehicle ECUADDR:ECUID,...|none]   (hex, default 7E0:61C0)\n" +
            "stdin: state | off NODE | on NODE | quit   (NODE: model e.g. 9152-T, or address e.g. 02:00:00:91:52:01)";

        static int Main(string[] args)
        {
            string bind = "0.0.0.0";
            int port = Device.Port;
            var vehicle = Device.DefaultVehicle;
            try
            {
                for (int i = 0; i < args.Length; i += 2)
                {
                    string value = args[i + 1];
                    if (args[i] == "--bind") bind = value;
                    else if (args[i] == "--port") port = int.Parse(value);
                    else if (args[i] == "--vehicle") vehicle = Device.ParseVehicle(value);
                    else throw new FormatException();
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var device = new Device(vehicle) { Log = Console.Out };
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Parse(bind), port));
            IPEndPoint app = null;
            Console.WriteLine($"device on {bind}:{port}");
            Console.Write(device.State());

            new Thread(() => {
                var buffer = new byte[4096];
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    try
                    {
                        int n = socket.ReceiveFrom(buffer, ref from);
                        var to = new IPEndPoint(((IPEndPoint)from).Address, port);
                        app = to;
                        foreach (byte[] reply in device.Handle(buffer[..n]))
                            socket.SendTo(reply, to);
                    }
                    catch (SocketException) { }
                }
            }) { IsBackground = true }.Start();

            new Thread(() => {
                while (true)
                {
                    Thread.Sleep(1000);
                    device.Tick();
                    IPEndPoint to = app;
                    if (to == null)
                        continue;
                    foreach (byte[] heartbeat in device.Heartbeats())
                    {
                        try { socket.SendTo(heartbeat, to); } catch (SocketException) { }
                    }
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                if (w[0] == "quit") return 0;
                if (w[0] == "state") Console.Write(device.State());
                else if ((w[0] == "on" || w[0] == "off") && w.Length == 2 && device.SetOnline(w[1], w[0] == "on")) Console.WriteLine($"{w[1]} {w[0]}");
                else Console.WriteLine(Usage);
            }
            Thread.Sleep(Timeout.Infinite); // no stdin (run in the background): keep serving
            return 0;
        }
    }
}
