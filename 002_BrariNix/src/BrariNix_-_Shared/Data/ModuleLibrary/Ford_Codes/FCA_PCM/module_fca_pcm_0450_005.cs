/*
 * Declares the five-entry table for key "fca-pcm-0450-005". Apart from the ids, which run from
 * 40001114 to 40001118, its rows are identical to those under fca-pcm-0403-017.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_0450_005
    {
        /// <summary>
        /// Nothing in the code links this table to fca-pcm-0403-017. To keep the two tables equal,
        /// a change to a row here needs the same change made by hand in the other file.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0450-005", new List<PidDataItem>()
        {
           new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_HectoPascals", 40001114, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 3, 15, 2, 100, 1, "*1.0|/1.0"),
           new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 40001115, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 5, 17, 2, 100, 1, "*0.1|+-273.14"),
           new PidDataItem("Exhaust Gas Temp", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001116, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 8, 2, 2, 100, 1, "*0.1|+-273.14"),
           new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_HectoPascals", 40001117, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 5, 21, 2, 75, 2, "*0.1"),
           new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_HectoPascals", 40001118, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 170, 16, 2, 100, 1, "*1.0")

        });

    }

}
