/*
 * Reflashes the device firmware from an image embedded in the app assembly, on a background task,
 * so the call returns at once. It disconnects the data controller and attempts the reflash up to
 * three times. Progress and the final status go to the optional callback. The data controller is
 * then reinitialized and the main page reconnected to it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using File_IO;
using EvraNo.J2534Lib;

namespace BrariNix
{
    public static class EvtaLixFirmwareUpdate
    {
        public static string LatestFirmwareVersion = "v1.11";
        public static string LatestFirmwareVersionFileName = "9110_EvtaLix_Firmware_v1.11.ehx";

        private static Stream GetStreamForLatestFirmware()
        {
            // The resource name is this prefix plus the file name field. If no resource matches,
            // GetManifestResourceStream returns null.
            return typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("BrariNix.EvtaLixFirmware." + LatestFirmwareVersionFileName);
        }

        public static void UpdateFirmware(Action<GaugeFirmwareUpdate.STATUS, double> progress_update = null)
        {
            Task.Run(() =>
            {
                DataController.Disconnect();

                string error = "";
                bool complete_success = false;

                int tries = 0;
                // The post-increment lets tries 0, 1 and 2 pass, so there are at most three
                // attempts, stopping at the first success. Each attempt opens a fresh resource
                // stream.
                while (complete_success == false && tries++ < 3) //just because I want to try again if something goes wrong
                {
                    complete_success = DLJ2534_API.PerformFirmwareReflash(GetStreamForLatestFirmware(), out error, (percentComplete, o) => {
                        progress_update?.Invoke(GaugeFirmwareUpdate.STATUS.IN_PROGRESS, percentComplete);
                        return true; 
                    }, null);
                }

                if (complete_success)
                {
                    progress_update?.Invoke(GaugeFirmwareUpdate.STATUS.COMPLETE_SUCCESS, 1.0);
                }
                else
                {
                    progress_update?.Invoke(GaugeFirmwareUpdate.STATUS.ERROR, 0.0);
                }


                // This runs after both success and failure.
                DataController.Init();
                Globals.PageController.ConnectMainPageToDataController();
            });
        }
    }
}
