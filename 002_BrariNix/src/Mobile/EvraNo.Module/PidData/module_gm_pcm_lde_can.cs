/*
 * Publishes one ModuleData table for a GM PCM keyed "gm-pcm-lde-can", holding four PidDataItem
 * rows for boost, oil pressure, oil temperature and transmission fluid temperature. Callers read
 * it through Data, and the static field initializer builds it once, before first use.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lde_can
    {
        /// <summary>
        /// Every row uses the same ISO15765 500 kbps protocol and the same 2016/2024 pair. The rows
        /// differ in ID, the 4436/5232/6464/12952 value, unit string and trailing expression
        /// string.
        /// </summary>
        public static ModuleData Data = new ModuleData(
            "GM PCM", 
            "GM PCM", 
            "gm-pcm-lde-can", 
            new List<PidDataItem>
            {
                new PidDataItem("Boost Pressure Sensor", "Engine_ChargePressure", "Pressure_KiloPascals", 30000054, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12952, 0, 2, 100, 1, "*0.009999999776"),
                new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000055, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
                new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 30000056, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
                new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 30000058, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 6464, 0, 1, 1000, 1, "+-40.0"),
            }
        );
    }
}
