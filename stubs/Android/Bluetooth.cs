// Stand-in for Xamarin.Android's Android.Bluetooth (BluetoothAdapter, BluetoothDevice, BluetoothSocket):
// a plain host "phone" whose paired devices come from the setting EVTALIX_BT_DEVICES and whose RFCOMM
// sockets are carried over loopback TCP connections.
//   EVTALIX_BT_DEVICES = "ADDRESS=NAME@HOST:PORT;ADDRESS=NAME@HOST:PORT;..."
//   e.g. "00:11:22:33:44:55=OBD Link@127.0.0.1:35000"
// Each entry is one paired (bonded) device; connecting its RFCOMM socket opens a TCP connection to HOST:PORT.
// Unset or empty: the adapter is present with no paired devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter
    {
        public const string DevicesSetting = "EVTALIX_BT_DEVICES";

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        /// <summary>The paired devices, read from the setting each time (as Android reads its bond list).</summary>
        public ICollection<BluetoothDevice> BondedDevices
        {
            get
            {
                var devices = new List<BluetoothDevice>();
                foreach (string entry in (Environment.GetEnvironmentVariable(DevicesSetting) ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    int eq = entry.IndexOf('='), at = entry.LastIndexOf('@'), colon = entry.LastIndexOf(':');
                    if (eq <= 0 || at < eq || colon < at || !int.TryParse(entry.Substring(colon + 1), out int port))
                        throw new FormatException(DevicesSetting + ": expected ADDRESS=NAME@HOST:PORT, got \"" + entry + "\"");
                    devices.Add(new BluetoothDevice(entry.Substring(0, eq).ToUpperInvariant(), entry.Substring(eq + 1, at - eq - 1), entry.Substring(at + 1, colon - at - 1), port));
                }
                return devices;
            }
        }
    }

    public sealed class BluetoothDevice
    {
        private readonly string _host;
        private readonly int _port;

        internal BluetoothDevice(string address, string name, string host, int port)
        {
            Address = address;
            Name = name;
            _host = host;
            _port = port;
        }

        public string Address { get; }
        public string Name { get; }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid)
        {
            return new BluetoothSocket(_host, _port);
        }
    }

    public sealed class BluetoothSocket
    {
        private readonly string _host;
        private readonly int _port;
        private TcpClient _client;

        internal BluetoothSocket(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public bool IsConnected => _client != null && _client.Connected;
        public Stream InputStream => _client?.GetStream();
        public Stream OutputStream => _client?.GetStream();

        public void Connect()
        {
            var client = new TcpClient();
            try
            {
                client.Connect(_host, _port);
            }
            catch (SocketException ex)
            {
                client.Dispose();
                throw new Java.IO.IOException("RFCOMM connect to " + _host + ":" + _port + " failed: " + ex.Message);
            }
            _client = client;
        }

        public void Close()
        {
            _client?.Dispose();
            _client = null;
        }
    }
}
