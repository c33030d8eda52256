/*
 * Builds one static ModuleData for a GM PCM on 500 kbps ISO 15765, holding two PID entries, air
 * fuel ratio and oil pressure, created when the class initializes.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_llv_can
    {
        /// <summary>
        /// The third argument matches the class name, with hyphens in place of underscores.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-llv-can", new List<PidDataItem>()
        {
            new PidDataItem("Air Fuel Ratio", "Engine_ActualAirFuelRatio", "Ratio_ToOne", 30000298, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4510, 0, 1, 75, 1, "*1.0|/10.0"),
            new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000300, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
        });
    }
}
