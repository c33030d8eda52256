/*
 * Defines the lbs variant of the GM PCM module with five readings under consecutive IDs 30000036
 * through 30000040, all on one ISO 15765 500 kbps protocol.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lbs_can
    {
        /// <summary>
        /// Both exhaust gas temperature items share one internal name and differ only in label, ID
        /// and 12346 versus 12347. Like boost pressure, they pass 2 where the oil items pass 1, and
        /// their last string chains two pipe-separated steps.
        /// </summary>
        public static ModuleData Data = new ModuleData(
           "GM PCM",
           "GM PCM",
           "gm-pcm-lbs-can",
            new List<PidDataItem>()
            {
                new PidDataItem("Boost Pressure Sensor", "Engine_ChargePressure", "Pressure_KiloPascals", 30000036, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 8194, 0, 2, 100, 1, "*0.009999999776"),
                new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000037, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
                new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 30000038, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
                new PidDataItem("Exhaust Gas Temperature 1", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 30000039, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12346, 0, 2, 100, 1, "*0.10000000149|+-40.0"),
                new PidDataItem("Exhaust Gas Temperature 2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 30000040, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12347, 0, 2, 100, 1, "*0.10000000149|+-40.0"),
            }
        );
    }
}
