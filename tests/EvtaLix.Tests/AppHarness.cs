using System;
using System.IO;
using System.Threading;
using AndroidHost;
using BrariNix;
using UDP_Socket;
using Xunit;
using DeviceStandIn = EvtaLixDevice.Device;

// The tests share the app's static state, the phone's storage folder and process-wide settings: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvtaLix.Tests
{
    // The device stand-in in-process, as the network would carry it: the app's datagrams reach the device and its
    // replies and heartbeats (every second, with one second of simulated vehicle) come back on another thread.
    public class DeviceSocket : IUDPSocket
    {
        /// <summary>
        /// DependencyService builds this socket with its parameterless constructor, so the device
        /// reaches it only through this static field; null means there is no device.
        /// </summary>
        public static DeviceStandIn Device;
        /// <summary>
        /// The heartbeat timer and the replies run on different pool threads; the lock keeps device
        /// state changes and packet delivery one at a time.
        /// </summary>
        static readonly object gate = new object();
        /// <summary>
        /// A no-op until the app subscribes, so early packets are dropped instead of calling null.
        /// </summary>
        Action<byte[]> received = b => { };
        Timer heartbeat;

        public void Connect(string address, int port)
        {
            heartbeat?.Dispose();
            // The first beat comes at once, then one every 1000 ms; reconnecting disposes the old
            // timer so only one heartbeat runs.
            heartbeat = new Timer(_ => Beat(), null, 0, 1000);
        }

        void Beat()
        {
            // Read once so a Dispose that clears Device cannot null it halfway through.
            var device = Device;
            if (device == null)
                return;
            lock (gate)
            {
                device.Tick();
                foreach (var packet in device.Heartbeats())
                    received(packet);
            }
        }

        public void Send(byte[] data)
        {
            var device = Device;
            // Before Connect or after Close, datagrams are lost, as on a network with no peer.
            if (device == null || heartbeat == null)
                return;
            // Replies arrive on a pool thread, not on the sender's, as network traffic would.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (gate)
                    foreach (var reply in device.Handle(data))
                        received(reply);
            });
        }

        public void SubscribeToDataReceived(Action<byte[]> dataReceived) { received = dataReceived; }

        public void Close()
        {
            heartbeat?.Dispose();
            heartbeat = null;
        }
    }

    // The app started as a user starts it (the phone stand-in launches SplashScreen), with its own empty phone
    // storage, against the given device (or none), driven by the phone's touches and read from its screen.
    public sealed class AppSession : IDisposable
    {
        public readonly Phone Phone;
        public readonly DeviceStandIn Device;
        public readonly string Home;

        public AppSession(DeviceStandIn device, string home = null)
        {
            Device = device;
            // A fresh folder per session, unless a home is passed in: J4 reuses the first
            // session's home to see what it saved.
            Home = home ?? Directory.CreateTempSubdirectory("evtalix-phone").FullName;
            // Set before the phone starts, so the app's files land under Home, where the tests
            // read Home/Documents.
            Environment.SetEnvironmentVariable("HOME", Home);
            Globals.DebuggingLevel = 0;
            DeviceSocket.Device = device;
            // Registering drops any cached socket, so each session's app gets a new DeviceSocket.
            Xamarin.Forms.DependencyService.Register<IUDPSocket, DeviceSocket>();
            Phone = new Phone();
        }

        public string Screen => Phone.Screen();

        /// <summary>Runs the app until the screen shows the text and has stopped moving (pages slide in and out),
        /// as a user waits before the next touch; fails the test with the screen if it never does.</summary>
        public string WaitFor(string text, int timeoutMilliseconds = 8000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            string screen = Phone.Screen(), before = null;
            // Done only when the text is present and two screens taken 150 ms apart are identical.
            while (!screen.Contains(text) || screen != before)
            {
                // Checked before each pump, so a timeout reports the last screen seen.
                Assert.True(DateTime.UtcNow < until, "screen never showed \"" + text + "\":\n" + screen);
                Phone.Pump(150);
                before = screen;
                screen = Phone.Screen();
            }
            return screen;
        }

        /// <summary>Waits for the text, then taps it and lets the app react.</summary>
        public void Tap(string text, int holdMilliseconds = 100)
        {
            WaitFor(text);
            Assert.True(Phone.Tap(text, holdMilliseconds), "could not tap \"" + text + "\"");
            Phone.Pump(600);
        }

        /// <summary>The back key; a page under a closed Xamarin.Forms page is laid out and redrawn again (a moment).</summary>
        public void Back()
        {
            Phone.Back();
            Phone.Pump(1000);
        }

        public void Dispose()
        {
            // The app is stopped and disconnected before the device goes away; the short pump lets
            // queued work finish before the static state is reset.
            Phone.Shutdown();
            DataController.Disconnect();
            DeviceSocket.Device = null;
            Phone.Pump(200);
            VehicleSelectionData.b_vehicle_selected = false; // the app's process ends: no vehicle chosen, no preview mode
            DataController.DemoMode = false;
        }
    }
}
