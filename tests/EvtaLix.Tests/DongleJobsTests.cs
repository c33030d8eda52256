using System.IO;
using System.Linq;
using Xunit;
using DeviceStandIn = EvtaLixDevice.Device;

namespace EvtaLix.Tests
{
    // Jobs with the dongle (JOBS.md J1, J4, J11, J12, J15), on the phone stand-in against the in-process device.
    [Collection("App state")]
    public class DongleJobsTests
    {
        /// <summary>
        /// Returns the first screen line holding the text; First throws if no line does.
        /// </summary>
        static string Line(string screen, string text) => screen.Split('\n').First(l => l.Contains(text));

        static void ChooseChallenger(AppSession app)
        {
            app.Tap("Select Vehicle");
            // Each choice is tapped once it shows, in the order the vehicle walk asks: year, make,
            // model, sub model, engine, then Finish.
            foreach (var choice in new[] { "2017", "Dodge", "Challenger", "R/T", "5.7", "Finish" })
                app.Tap(choice);
        }

        // Boost gauge -> PID -> check "Intake manifold absolute pressure" (its check box at the item's right end) -> OK
        // (-> Alarms -> Add New Alarm -> Save -> back) -> Save.
        static void ConfigureBoostGauge(AppSession app, bool withAlarm)
        {
            app.Tap("Boost Gauge PSI");
            app.Tap("PID");
            // The screen line ends with the item's position as "(x,y)": the text after the comma,
            // stripped of the closing parenthesis and any carriage return, is the row's y.
            var line = Line(app.WaitFor("Intake manifold"), "Intake manifold");
            app.Phone.Tap(660, int.Parse(line.Split(',')[1].TrimEnd(')', '\r')));
            // A short pump lets the check register before OK.
            app.Phone.Pump(300);
            app.Tap("OK");
            if (withAlarm)
            {
                app.Tap("Alarms");
                app.Tap("Add New Alarm");
                app.Tap("Save");
                // Saving returns to the alarm list, which shows the new alarm's default
                // description, and Back leaves it for the gauge page.
                app.WaitFor("Alarm 1: Solid > 50");
                app.Back();
            }
            app.Tap("Save");
            // The main page is back once Select Vehicle shows again.
            app.WaitFor("Select Vehicle");
        }

        [Fact]
        public void J1_GaugeThatStopsSendingShowsNotConnectedAndComesBack()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                // Waiting for the model first makes sure the gauge is known before it goes
                // offline.
                app.WaitFor("9159-T");
                app.Device.SetOnline("9159-T", false);
                // The 9 s wait gives the app time to notice the silence, and the warning line is
                // followed by the gauge's description.
                var screen = app.WaitFor("Gauge not found on network!", 9000);
                var lines = screen.Split('\n').ToList();
                Assert.Contains("Boost/Vacuum Gauge", lines[lines.FindIndex(l => l.Contains("not found on network")) + 1]);
                app.Device.SetOnline("9159-T", true);
                // After 2.5 s of renewed heartbeats the warning must be gone.
                app.Phone.Pump(2500);
                Assert.DoesNotContain("not found on network", app.Screen);
            }
        }

        [Fact]
        public void J4_FcaVehicleIsIdentifiedThroughTheDongleSavedPerDongleAndReloaded()
        {
            var device = new DeviceStandIn();
            string home, variant;
            // home and variant outlive the first session so the second can reuse the same phone
            // storage.
            using (var app = new AppSession(device))
            {
                home = app.Home;
                app.WaitFor("9160-T");
                ChooseChallenger(app);
                variant = Path.Combine(home, "Documents", "020000911001vehicle_variant.bin");
                // The variant file appears some time after Finish, so the test pumps for up to 30
                // × 100 ms = 3 s before reading it.
                for (int i = 0; i < 30 && !File.Exists(variant); i++)
                    app.Phone.Pump(100);
                Assert.Equal("9,2016,25024,", File.ReadAllText(variant)); // vehicle 9: ECU 0x7E0 answered id 0x61C0
                Assert.Contains("Sub Model\t7\tR/T", File.ReadAllText(Path.Combine(home, "Documents", "020000911001aces_selection.bin")));
            }
            device.Vehicle.Clear(); // next start: the vehicle is off, the saved variant stands in
            File.WriteAllText(variant, "9,2016,25024,2017,8848,"); // with a second ECU (id 0x2290): each one's module loads
            // Passing home starts the app again on the same storage and the same device.
            using (var app = new AppSession(device, home))
            {
                // The saved choice is shown without walking the selectors again.
                app.WaitFor("2017 Dodge Challenger R/T 5.7");
                app.Tap("Oil Pressure Gauge");
                app.Tap("PID");
                Assert.Contains("FCA PCM", app.WaitFor("Engine Oil Pressure")); // the fca-pcm-61C0-003 module's PID
                // The module for the second ECU must be among those the app loaded.
                Assert.Contains("fca-pcm-2290-015", BrariNix.DebugOutput.LoadedModules);
            }
        }

        [Fact]
        public void J4_VehicleNotAnsweringAsksToRetry()
        {
            // An empty vehicle list leaves nothing to answer, so identifying the vehicle fails.
            using (var app = new AppSession(new DeviceStandIn(new System.Collections.Generic.List<(uint, ushort)>())))
            {
                app.WaitFor("9160-T");
                ChooseChallenger(app);
                app.WaitFor("Failed to communicate with vehicle");
                Assert.Contains("Error 0x0F", app.Screen);
                // Restoring the default vehicle before Retry lets the second attempt write the
                // same variant as the test above.
                app.Device.Vehicle.AddRange(DeviceStandIn.DefaultVehicle);
                app.Tap("Retry");
                var variant = Path.Combine(app.Home, "Documents", "020000911001vehicle_variant.bin");
                for (int i = 0; i < 30 && !File.Exists(variant); i++)
                    app.Phone.Pump(100);
                Assert.Equal("9,2016,25024,", File.ReadAllText(variant));
            }
        }

        [Fact]
        public void J11_RemovingAGaugeOnTheDonglePageCleansUpItsPidsAndAlarms()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                app.WaitFor("9160-T");
                ConfigureBoostGauge(app, true);
                // Saving the boost gauge with its alarm leaves one gauge, one PID and one alarm on
                // the device.
                Assert.Equal((1, 1, 1), (app.Device.GaugeTable.Count, app.Device.PidTable.Count, app.Device.AlarmTable.Count));
                // Tapping 9110 opens the dongle's page, which lists the configured gauge with
                // firmware details.
                app.Tap("9110");
                Assert.Contains("Firmware Version: v1.10", app.WaitFor("Boost Gauge PSI"));
                Assert.Contains("Firmware Update", app.Screen);
                app.Tap("Remove");
                app.Tap("Yes");
                // After 1.5 s for the removal's exchanges, the gauge is gone from the screen and
                // all three tables are empty.
                app.Phone.Pump(1500);
                Assert.DoesNotContain("Boost Gauge PSI", app.Screen);
                Assert.Equal((0, 0, 0), (app.Device.GaugeTable.Count, app.Device.PidTable.Count, app.Device.AlarmTable.Count));
            }
        }

        [Fact]
        public void J11_RemoveFailsWhenTheDongleDoesNotAnswer()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                app.WaitFor("9160-T");
                ConfigureBoostGauge(app, false);
                app.Tap("9110");
                // The dongle goes silent only once its page is open, so the removal request itself
                // gets no answer.
                app.Device.SetOnline("9110", false);
                app.Tap("Remove");
                app.Tap("Yes");
                Assert.Contains("Error 0xFF", app.WaitFor("Failed to remove Boost Gauge PSI."));
                // The gauge stays on the device after the failed removal.
                Assert.Single(app.Device.GaugeTable);
            }
        }

        [Fact]
        public void J12_DongleFirmwareUpdateReflashesAndReconnects()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                app.WaitFor("9160-T");
                app.Tap("9110");
                app.Tap("Firmware Update");
                app.WaitFor("Update Available (v1.11)");
                // The device log is captured only from the Update tap on.
                var log = new StringWriter();
                app.Device.Log = log;
                app.Tap("Update");
                app.WaitFor("Update Complete");
                app.Tap("Back");
                app.Tap("Done");
                app.WaitFor("9160-T");
                var text = log.ToString();
                // The log must show config mode left and then entered again later, which is the
                // reconnect after reflashing.
                Assert.True(text.IndexOf("config mode left") >= 0 && text.IndexOf("config mode entered") > text.IndexOf("config mode left"), text);
            }
        }

        [Fact]
        public void J15_SleepDisconnectsAndResumeReconnectsToTheMainPage()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                app.WaitFor("9160-T");
                app.Tap("9110");
                app.WaitFor("Remove Gauges");
                // Sleep takes the device out of config mode; Resume searches again and lands on
                // the main page, not the dongle page.
                app.Phone.Sleep();
                app.Phone.Pump(500);
                Assert.Contains("config mode no", app.Device.State());
                app.Phone.Resume();
                app.WaitFor("Searching For Devices");
                var screen = app.WaitFor("9160-T");
                Assert.DoesNotContain("Remove Gauges", screen);
                Assert.Contains("config mode yes", app.Device.State());
            }
        }
    }
}
