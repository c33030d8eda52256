/*
 * Defines one GM PCM module holding oil temperature and oil pressure readings; apart from their
 * IDs, both match the same readings in the lbs and lcv files.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lat_can
    {
        /// <summary>
        /// This is a static field initializer, so the list is built once and shared by every reader
        /// of this field.
        /// </summary>
        public static ModuleData Data = new ModuleData(
           "GM PCM",
           "GM PCM",
           "gm-pcm-lat-can",
            new List<PidDataItem>()
            {
                new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 30000126, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
                new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000127, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
            }
        );
    }
}
