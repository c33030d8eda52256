using Xunit;
using DeviceStandIn = EvtaLixDevice.Device;

namespace EvtaLix.Tests
{
    // Jobs from the app's start (JOBS.md J1, J2), on the phone stand-in.
    [Collection("App state")]
    public class StartJobsTests
    {
        [Fact]
        public void J1_DongleAndGaugesHeardOnUdpAreListed()
        {
            using (var app = new AppSession(new DeviceStandIn()))
            {
                var screen = app.WaitFor("9160-T");
                Assert.Contains("Model: 9110 / ID: 02:00:00:91:10:01", screen);
                Assert.Contains("Model: 9152-T / ID: 02:00:00:91:52:01", screen);
            }
        }

        [Fact]
        public void J2_NothingAnsweringShowsNoDevicesFound()
        {
            // Passing null gives the session no device, so the app is expected to reach its
            // empty-list screen.
            using (var app = new AppSession(null))
            {
                var screen = app.WaitFor("No Devices Found");
                Assert.Contains("Preview Mode", screen);
                Assert.Contains("Recovery Mode", screen);
            }
        }
    }
}
