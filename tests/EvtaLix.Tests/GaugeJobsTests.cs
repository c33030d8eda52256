using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EvtaLixDevice;
using Urho.Gui;
using Xunit;
using DeviceStandIn = EvtaLixDevice.Device;

namespace EvtaLix.Tests
{
    // Gauge configuration jobs (JOBS.md J5-J10) from the app's start against the in-process device.
    [Collection("App state")]
    public class GaugeJobsTests
    {
        const uint Map = 10051; // generic OBD-II intake manifold absolute pressure
        /// <summary>
        /// Seeded gauge and alarm entries use this address, so the app ties them to the 9159-T
        /// gauge it finds.
        /// </summary>
        static readonly byte[] Gauge9159 = { 2, 0, 0, 0x91, 0x59, 1 };

        // The pictures on the screen showing a texture (colour dots, the needle): visible sprites on it.
        static List<Sprite> Pictures(string texture)
        {
            // Walks the UI tree depth first from the root, and skips any invisible or deleted
            // element together with everything under it.
            var found = new List<Sprite>();
            void Walk(UIElement e)
            {
                if (!e.Visible || e.IsDeleted) return;
                // Keeps sprites whose texture name ends with the given text and that lie wholly
                // between x 0 and 720, which leaves out sprites placed off screen; an empty
                // texture text matches every sprite, even one with no texture.
                if (e is Sprite s && (s.Texture?.Name ?? "").EndsWith(texture) && s.ScreenPosition.X >= 0 && s.ScreenPosition.X + s.Width <= 720)
                    found.Add(s);
                // ToArray takes a snapshot of each child list before recursing into it.
                foreach (var c in e.Children.ToArray()) Walk(c);
            }
            Walk(Urho.Application.Current.UI.Root);
            return found;
        }

        // The list rows' check boxes as the screen shows them: the row's title, then "[checkmarkbox checkmark]" or "[checkmarkbox]".
        static List<Match> Boxes(AppSession app) =>
            Regex.Matches(app.Screen, @"^  (.+?)\s+\(\d+,\d+\)\n  \[checkmarkbox( checkmark)?\]\s+\((\d+),(\d+)\)", RegexOptions.Multiline).ToList();

        /// <summary>
        /// Group 2 succeeds only when the box shows its check mark; group 1 is the row title, and
        /// groups 3 and 4 are the box's x and y.
        /// </summary>
        static string[] Checked(AppSession app) => Boxes(app).Where(m => m.Groups[2].Success).Select(m => m.Groups[1].Value).ToArray();

        static void TapCheckBox(AppSession app, string title)
        {
            app.WaitFor(title);
            // First throws if no row has exactly this title.
            Match box = Boxes(app).First(m => m.Groups[1].Value == title);
            app.Phone.Tap(int.Parse(box.Groups[3].Value), int.Parse(box.Groups[4].Value));
            app.Phone.Pump(600);
        }

        // Taps the text shown at the given x (several rows show the same "+" or ">").
        static void TapAt(AppSession app, string text, int x)
        {
            // Matches a line that is only this text at exactly this x and captures its y; on a
            // miss the assertion prints the whole screen.
            var at = Regex.Match(app.Screen, @"^  " + Regex.Escape(text) + @"\s+\(" + x + @",(\d+)\)", RegexOptions.Multiline);
            Assert.True(at.Success, text + " at x " + x + ":\n" + app.Screen);
            app.Phone.Tap(x, int.Parse(at.Groups[1].Value));
            app.Phone.Pump(600);
        }

        /// <summary>
        /// Only the address and model vary; the other fields are fixed values that later assertions
        /// compare against.
        /// </summary>
        static GaugeEntry Configured(byte[] address, string model) =>
            new GaugeEntry { Type = 0x1000, Address = address, Model = model, Brightness1 = 100, Color1 = 0xFFFFFF, DimmingMode = 1 };

        [Fact]
        public void J5_PidPageChecksTheGaugesPidAndRevertRestoresIt()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                app.Tap("9160-T");
                app.Tap("PID");
                // Without a vehicle the PID list carries this notice and lacks the vehicle's own
                // PIDs.
                app.WaitFor("No vehicle selected. More PIDs may be available.");
                Assert.DoesNotContain("Supercharger", app.Screen);
                app.Tap("OK");
                // Cancel discards the gauge setup before the vehicle is chosen.
                app.Tap("Cancel");
                foreach (var step in new[] { "Select Vehicle", "2016", "Chevrolet", "Camaro", "SS", "6.2", "Finish" })
                    app.Tap(step);
                app.Tap("9160-T");
                app.Tap("PID");
                TapCheckBox(app, "Intake manifold absolute pressure");
                // Checking a PID and pressing OK makes it the one checked when the page is
                // reopened.
                Assert.Equal(new[] { "Intake manifold absolute pressure" }, Checked(app));
                app.Tap("OK");
                app.Tap("PID");
                Assert.Equal(new[] { "Intake manifold absolute pressure" }, Checked(app));
                TapCheckBox(app, "Supercharger Inlet Pressure");
                // Only one PID is checked at a time, so checking another clears the first.
                Assert.Equal(new[] { "Supercharger Inlet Pressure" }, Checked(app));
                Assert.DoesNotContain("No vehicle selected", app.Screen);
                // Revert brings back the check the page opened with.
                app.Tap("Revert");
                Assert.Equal(new[] { "Intake manifold absolute pressure" }, Checked(app));
                app.Tap("OK");
                app.WaitFor("Configuring Gauge");
            }
        }

        [Fact]
        public void J6_SaveSetsTheScaledBaroCompensatedPidDropsStaleOnesThenSetsTheGauge()
        {
            var device = new DeviceStandIn();
            device.PidTable.Add(new PidEntry { Key = 12345, ScalingInfo = "" }); // left from an earlier setup: no gauge needs it
            using (var app = new AppSession(device))
            {
                app.Tap("9160-T");
                app.Tap("PID");
                TapCheckBox(app, "Intake manifold absolute pressure");
                app.Tap("OK");
                app.Tap("Save");
                app.WaitFor("Select Vehicle");
                // kPa to the gauge's psi, less the default barometric pressure (14.7 psi); bit 31 marks the 9160's compensated PID
                var pid = Assert.Single(device.PidTable);
                // Single also proves that the stale entry 12345 was dropped.
                Assert.Equal(0x80000000u | Map, pid.Key);
                // The trailing steps trace as, for example, 200 / 100 = 2, then 2 × 14.5038 =
                // 29.0076, then 29.0076 - 14.7 = 14.3076.
                Assert.EndsWith("|/100.0|*14.5038|@expr:me+-(14.7*1)", pid.ScalingInfo);
                // The gauge entry points at that same PID key.
                Assert.Equal(pid.Key, Assert.Single(device.GaugeTable).PidKey);
            }
        }

        [Fact]
        public void J6_DongleRefusingTheGaugeShowsTheError()
        {
            var device = new DeviceStandIn();
            // MaxGauges entries at other addresses fill the table, so saving the 9160-T finds no
            // room.
            for (byte i = 0; i < DeviceStandIn.MaxGauges; i++) // the gauge table filled by gauges not here today
                device.GaugeTable.Add(Configured(new byte[] { 2, 0, 0, 0x92, i, 1 }, "9152-T"));
            using (var app = new AppSession(device))
            {
                app.Tap("9160-T");
                app.Tap("Save");
                app.WaitFor("Failed to save Boost Gauge PSI.");
                app.WaitFor("Error 0x05: Gauge Storage Limit Exceeded");
            }
        }

        [Fact]
        public void J6_DongleNotAnsweringShowsTimeoutAndCancelReverts()
        {
            var device = new DeviceStandIn();
            using (var app = new AppSession(device))
            {
                app.Tap("9160-T");
                app.Tap("PID");
                TapCheckBox(app, "Intake manifold absolute pressure");
                app.Tap("OK");
                // The dongle goes silent only for Save, after the PID has been chosen.
                device.SetOnline("9110", false);
                app.Tap("Save");
                // The 15 s wait covers the app's own timeout before the error shows.
                app.WaitFor("Error 0xFF: Device Timeout, Check Connection", 15000);
                app.Tap("OK");
                device.SetOnline("9110", true);
                // Back online, Cancel drops the unsaved change: reopening shows the PID unchecked,
                // and the device holds no gauge.
                app.Tap("Cancel");
                app.Tap("9160-T");
                app.Tap("PID");
                app.WaitFor("Intake manifold absolute pressure");
                Assert.False(Assert.Single(Boxes(app)).Groups[2].Success); // no check mark
                Assert.Empty(device.GaugeTable);
            }
        }

        [Fact]
        public void J7_BacklightPreviewsOnTheGaugeRevertsAndIsSaved()
        {
            var device = new DeviceStandIn();
            Node gauge = device.Gauges.Find(g => g.Model == "9160-T");
            using (var app = new AppSession(device))
            {
                app.Tap("9160-T");
                app.Tap("Backlight");
                app.WaitFor("Brightness 100%");
                // Dragging the knob left from x 665 to x 300 lowers the brightness, which reads
                // 43% below.
                app.Phone.Drag(665, 510, 300, 510); // the slider's knob
                app.Phone.Tap(200, 600);            // a hexagon
                // Tapping the current mode opens the list of modes.
                app.Tap("Brightness Setting Only");
                foreach (var mode in new[] { "Dimming Wire Only", "Brightness & Dimming Wire", "Lower of Brightness & Dimming Wire" })
                    Assert.Contains(mode, app.Screen); // with "Brightness Setting Only" and "Greater of ...": 5 modes
                app.Tap("Greater of Brightness & Dimming Wire");
                // The preview reaches the gauge before anything is saved: the colour at 43% and
                // dimming mode 5 for the chosen mode.
                app.WaitFor("Brightness 43%");
                Assert.Contains("color1 FFB420@43%", gauge.Shows);
                Assert.Contains("dimming 5", gauge.Shows);
                // Revert returns the gauge to FFFFFF at 100%.
                app.Tap("Revert");
                app.WaitFor("Brightness 100%");
                Assert.Contains("color1 FFFFFF@100%", gauge.Shows);
                // After Revert only the colour is picked again, so the saved entry pairs the new
                // colour with brightness 100 and dimming mode 1.
                app.Phone.Tap(200, 600);
                app.Tap("OK");
                app.Tap("Save");
                app.WaitFor("Select Vehicle");
                var saved = Assert.Single(device.GaugeTable);
                Assert.Equal((0xFFB420u, (byte)100, (byte)1), (saved.Color1, saved.Brightness1, saved.DimmingMode));
            }
        }

        [Fact]
        public void J8_AlarmIsAddedOnTheDongleListedAndRemoved()
        {
            var device = new DeviceStandIn();
            using (var app = new AppSession(device))
            {
                app.Tap("9159-T");
                app.Tap("PID");
                TapCheckBox(app, "Intake manifold absolute pressure");
                app.Tap("OK");
                app.Tap("Alarms");
                app.Tap("Add New Alarm");
                // Tapping the mode label switches the alarm to flashing.
                app.Tap("Flashing Mode: Solid");
                app.Tap("Color 1");
                app.Phone.Tap(360, 700); // a hexagon of the colour picker
                app.Tap("OK");
                TapAt(app, ">", 360); // comparator: > becomes <
                TapAt(app, "+", 660); // first colour's duration 0.5 s -> 0.6 s
                app.WaitFor("Duration: 0.6s");
                // Tapping the shown 50 selects the value, and 30 is typed in its place.
                app.Tap("50");
                app.Phone.Type("30");
                app.Tap("Save");
                // the 9159 lists values less 14.695 (gauge pressure)
                app.WaitFor("Alarm 1: Flashing < 15.305");
                // The flashing alarm's two colours show as two visible colour dots.
                Assert.Equal(2, Pictures("circle.png").Count);
                var alarm = Assert.Single(device.AlarmTable);
                // The stored expression keeps 30, while the list shows 30 - 14.695 = 15.305.
                Assert.Equal($"pid({Map})<30", alarm.Expression);
                // enabled, priority 0, flashing, colour 1 and 2 at 100 %, durations 0.6 s / 0.5 s
                Assert.Equal(new byte[] { 1, 0, 2, 100, 0xBF, 0xFF, 0xE3, 100, 0xFF, 0xFF, 0xFF, 6, 5 }, alarm.Settings);
                // Edit, then Remove, asks for confirmation; afterwards the alarm is gone from both
                // the list and the device.
                app.Tap("Edit");
                app.Tap("Remove");
                app.WaitFor("Are you sure you want to remove Alarm 1?");
                app.Tap("Yes");
                app.WaitFor("Add New Alarm");
                Assert.DoesNotContain("Alarm 1", app.Screen);
                Assert.Empty(device.AlarmTable);
            }
        }

        [Fact]
        public void J8_FourAlarmsLeaveNoAddNewAlarm()
        {
            var device = new DeviceStandIn();
            device.GaugeTable.Add(Configured(Gauge9159, "9159-T"));
            // Four alarms at 20 to 23 are seeded, and the last one is listed as 23 - 14.695 =
            // 8.305.
            for (int i = 0; i < 4; i++)
                device.AlarmTable.Add(new AlarmEntry { Address = Gauge9159, Settings = new byte[] { 1, 0, 1, 100, 0xFF, 0, 0, 100, 0, 0, 0xFF, 5, 5 }, Expression = $"pid({Map})>{20 + i}" });
            using (var app = new AppSession(device))
            {
                app.Tap("9159-T");
                app.Tap("Alarms");
                var screen = app.WaitFor("Alarm 4: Solid > 8.305");
                Assert.DoesNotContain("Add New Alarm", screen);
            }
        }

        [Fact]
        public void J9_PeakRecallShowsSendsAndClears()
        {
            var device = new DeviceStandIn();
            GaugeEntry entry = Configured(Gauge9159, "9159-T");
            (entry.Min, entry.Max) = (4.5f, 26.993f); // absolute psi: 20.8 inHg of vacuum, 12.3 psi of boost
            device.GaugeTable.Add(entry);
            using (var app = new AppSession(device))
            {
                app.Tap("9159-T");
                app.Tap("Peak Recall");
                // The boost figure traces as 26.993 - 14.695 = 12.298, shown as 12.3 psi.
                app.WaitFor("-20.8 inHg");
                app.WaitFor("12.3 psi");
                // Tapping Max sends the stored maximum to the gauge, whose value becomes 26.993.
                app.Tap("Max");
                Assert.Equal(26.993f, device.Gauges.Find(g => g.Model == "9159-T").Value);
                var needle = Pictures("").Where(p => p.Rotation != 0).ToList(); // needle and its cap, -180 at 0 psi
                Assert.Equal(2, needle.Count);
                // 26.993 / 45 × 270 - 180 ≈ 161.96 - 180 ≈ -18.04 degrees, the formula mapping 0
                // to 45 psi absolute onto 270 degrees starting at -180.
                Assert.All(needle, p => Assert.Equal(26.993 / 45 * 270 - 180, p.Rotation, 1));
                app.Tap("Clear");
                // After Clear, both values show as "-" lines, and the seeded entry's Max is null.
                Assert.Equal(2, Regex.Matches(app.Screen, @"^  -\s", RegexOptions.Multiline).Count);
                Assert.Null(entry.Max);
            }
        }

        [Fact]
        public void J10_GaugeFirmwareIsSentInAckedBlocks()
        {
            var device = new DeviceStandIn();
            using (var app = new AppSession(device))
            {
                app.Tap("9159-T");
                app.Tap("Firmware Update");
                Assert.Contains("Gauge Status: Normal / Bootloader Version: 1.01 / Firmware Version: 1.04 /  / Update Available", app.WaitFor("Update Available"));
                app.Tap("Update");
                app.WaitFor("Update Complete");
                // 3072 bytes in 3 blocks gives 1024 bytes per acknowledged block.
                Assert.Equal("FW0646 (3072 bytes, 3 blocks)", device.Gauges.Find(g => g.Model == "9159-T").Installed);
            }
        }

        [Theory]
        [InlineData("NACKED")]
        [InlineData("TIMEOUT")]
        public void J10_GaugeRefusingOrSilentStopsTheUpdate(string error)
        {
            var device = new DeviceStandIn();
            Node gauge = device.Gauges.Find(g => g.Model == "9159-T");
            using (var app = new AppSession(device))
            {
                app.Tap("9159-T");
                app.Tap("Firmware Update");
                app.WaitFor("Update Available");
                // The fault is set after the available update is shown and before the Update tap:
                // for NACKED the gauge's firmware field changes so it refuses the image, and for
                // TIMEOUT the gauge goes silent.
                if (error == "NACKED")
                    gauge.Firmware = "FW0999,1.01,1.04"; // the gauge wants another image
                else
                    device.SetOnline("9159-T", false);
                app.Tap("Update");
                app.WaitFor("ERROR " + error);
                // After either failure no image is recorded as installed.
                Assert.Null(gauge.Installed);
            }
        }
    }
}
