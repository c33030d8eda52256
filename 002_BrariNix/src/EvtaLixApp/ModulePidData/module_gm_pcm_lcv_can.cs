/*
 * Defines the lcv variant of the GM PCM module, using the same oil pressure and oil temperature
 * arguments as the lat file in reverse order, with IDs 30000023 and 30000024.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lcv_can
    {
        /// <summary>
        /// Across the three module files, only the third string differs; the first two are always
        /// "GM PCM".
        /// </summary>
        public static ModuleData Data = new ModuleData(
           "GM PCM",
           "GM PCM",
           "gm-pcm-lcv-can",
            new List<PidDataItem>()
            {
                new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000023, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
                new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 30000024, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
            }
        );
    }
}
