/*
 * Drives the whole app through AppSession with no device answering. A test taps controls by their
 * text, waits for text to appear, and uses the phone object for drags, holds, typing, sleep and
 * resume. Most tests begin on the main page's demo gauge list through StartPreview. One test
 * reuses the session's home directory so that a second session can see what the first one saved.
 * Each session is disposed by a using block.
 */
using System;
using System.IO;
using BrariNix;
using Xunit;

namespace EvtaLix.Tests
{
    // Jobs with no device answering (JOBS.md J3, J4 in preview, J12's Recovery Mode, J13, J14, J15), on the phone stand-in.
    [Collection("App state")]
    public class PreviewJobsTests
    {
        // "No Devices Found" covers the main page: Preview Mode, then Cancel (back) on the vehicle selection.
        static AppSession StartPreview(string home = null)
        {
            // Passing a home directory lets a later session start on files an earlier one left
            // behind.
            var app = new AppSession(null, home);
            app.Tap("Preview Mode");
            app.WaitFor("Year");
            // Back cancels the vehicle selection, which leaves the main page listing the demo
            // gauges.
            app.Back();
            app.WaitFor("Model: 9140-T");
            return app;
        }

        [Fact]
        public void J3_PreviewListsDemoGaugesAndAGaugesPidsForTheChosenVehicle()
        {
            using (var app = new AppSession(null))
            {
                app.Tap("Preview Mode");
                // Each step is tapped in order, with Finish tapped last.
                foreach (var choice in new[] { "2016", "Chevrolet", "Camaro", "SS", "6.2", "Finish" })
                    app.Tap(choice);
                app.Tap("Oil Pressure Gauge");
                // WaitFor returns the screen text, so one wait both syncs and gives the content to
                // check.
                var screen = app.WaitFor("Presence of a PID does not guarantee vehicle compatibility.");
                Assert.Contains("GM PCM", screen);
                // No PID row is shown with a checkmark in preview.
                Assert.DoesNotContain("checkmarkbox", screen);
                app.Tap("OK");
                Assert.Contains("Model: 9140-T", app.WaitFor("Model: 9154-T"));
                // Three upward drags scroll the list down to the last demo model.
                for (int i = 0; i < 3; i++)
                    app.Phone.Drag(360, 1000, 360, 300);
                app.WaitFor("Model: 9198-T");
            }
        }

        [Fact]
        public void J4_VehicleSelectionStepsBackAndShowsTheChoiceOnTheMainPage()
        {
            using (var app = StartPreview())
            {
                app.Tap("Select Vehicle");
                app.Tap("2017");
                app.Tap("Finish"); // not before the last step
                app.Tap("Previous");
                // Previous goes back to the Year step, whose list includes "- 2010".
                Assert.Contains("- 2010", app.WaitFor("Year"));
                foreach (var choice in new[] { "2016", "Chevrolet", "Camaro", "SS", "6.2", "Finish" })
                    app.Tap(choice);
                app.WaitFor("2016 Chevrolet Camaro SS 6.2");
            }
        }

        [Fact]
        public void J12_RecoveryModeReflashesTheDongleImage()
        {
            using (var app = new AppSession(null))
            {
                app.Tap("Recovery Mode");
                // With no device, Recovery Mode lists the dongle as 9110 with the embedded v1.11
                // on offer.
                Assert.Contains("Model: 9110", app.WaitFor("Update Available (v1.11)"));
                app.Tap("Update");
                app.WaitFor("Update Complete");
            }
        }

        [Fact]
        public void J13_BarometricPressureIsSavedAndShownAfterARestart()
        {
            string home;
            using (var app = StartPreview())
            {
                // The home directory is kept so that the second session reads what this one saved.
                home = app.Home;
                app.Tap("Settings");
                app.WaitFor("Default Barometric Pressure PSI  : [14.7]");
                app.Phone.Type("13.9");
                // Leaving the page with Back keeps the typed value; the restarted session below
                // shows it.
                app.Back();
            }
            using (var app = StartPreview(home))
            {
                app.Tap("Settings");
                app.WaitFor(": [13.9]");
            }
        }

        [Fact]
        public void J13_NonNumberIsIgnored()
        {
            using (var app = StartPreview())
            {
                app.Tap("Settings");
                app.Phone.Type("high");
                app.Back();
                app.Tap("Settings");
                app.WaitFor(": [14.7]");
                // A value that is not a number writes no dbv.bin under the home's Documents
                // folder.
                Assert.False(File.Exists(Path.Combine(app.Home, "Documents", "dbv.bin")));
            }
        }

        [Fact]
        public void J14_AboutShowsVersionAndDebugTextAfterTheHolds()
        {
            using (var app = StartPreview())
            {
                app.Tap("About");
                app.WaitFor("App Version: 1.11 / Build: 5938");
                // The third argument to Tap is how long the hold lasts.
                app.Phone.Tap(360, 130, 1200); // the logo: nothing while debugging is off
                Assert.DoesNotContain("1: ", app.Screen);
                app.Phone.Tap(540, 1228, 1200); // the right button
                app.Phone.Tap(360, 130, 1200);
                // After the hold on the right button, the same hold on the logo shows the debug
                // lines.
                app.WaitFor("1: ");
            }
        }

        [Fact]
        public void J15_BackSleepAndResumeWithoutDevice()
        {
            using (var app = StartPreview())
            {
                app.Tap("About");
                app.Back();
                app.WaitFor("Model: 9140-T");
                app.Tap("Oil Pressure Gauge");
                app.WaitFor("No vehicle selected");
                app.Phone.Sleep();
                app.Phone.Pump(300);
                // After resume the main page comes back and the gauge's warning no longer shows.
                app.Phone.Resume();
                Assert.DoesNotContain("No vehicle selected", app.WaitFor("No Devices Found"));
                app.Back();
                // Back from the main page ends the app.
                Assert.False(app.Phone.Running);
            }
        }
    }
}
