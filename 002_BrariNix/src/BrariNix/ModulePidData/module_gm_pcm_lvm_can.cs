/*
 * Holds a fixed table of five PID definitions for one PCM module, all using the same ISO 15765 500
 * kbps protocol. Callers read them through the single static Data field, which is built the first
 * time the class is used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lvm_can
    {
        /// <summary>
        /// Each entry's last argument is a text expression. The three exhaust temperature entries
        /// share one expression and differ only in their display name and two numeric arguments.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-lvm-can", new List<PidDataItem>
            {
				new PidDataItem("Boost Pressure Sensor", "Engine_ChargePressure", "Pressure_KiloPascals", 30000074, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 8193, 0, 1, 100, 2, "*1.0"),
				new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000075, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
				new PidDataItem("Exhaust Gas Temperature 1", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 30000076, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12346, 0, 2, 100, 1, "*0.10000000149|+-40.0"),
				new PidDataItem("Exhaust Gas Temperature 2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 30000077, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12347, 0, 2, 100, 1, "*0.10000000149|+-40.0"),
				new PidDataItem("Exhaust Gas Temperature 3", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 30000078, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 12457, 0, 2, 100, 1, "*0.10000000149|+-40.0"),
			});
    }
}
