/*
 * Builds the seven-entry reading table for the key "fca-pcm-0703-030". Like the 0504_004 table,
 * each entry sets 9 in the eleventh argument and uses the thirteenth argument alongside the
 * twelfth.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly.
    /// </summary>
    public static class module_fca_pcm_0703_030
    {
        /// <summary>
        /// Both exhaust entries use the channel name Engine_ExhaustGasTemperaure and the unit
        /// degrees Celsius. The display name ("Exhaust Gas Temp" versus "Exhaust Gas Temp PID2"),
        /// the twelfth and thirteenth arguments (99/4 versus 177/11) and the id separate them. Oil
        /// temperature and oil pressure share 98 as the twelfth argument and differ in the
        /// thirteenth (7 versus 0).
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0703-030", new List<PidDataItem>()
        {
           new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_Bar", 40001124, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 196, 6, 2, 100, 1, "*1.0"),
           new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 40001125, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 98, 7, 2, 1000, 1, "*0.1|+-273.14"),
           new PidDataItem("Exhaust Gas Temp", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001126, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 99, 4, 2, 100, 1, "*0.1|+-273.14"),
           new PidDataItem("Exhaust Gas Temp PID2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001127, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 177, 11, 2, 100, 1, "*0.1|+-273.14"),
           new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_Bar", 40001128, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 183, 25, 2, 75, 1, "*0.1"),
           new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40001129, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 98, 0, 2, 100, 1, "*1.0"),
           new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 40001130, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 61, 14, 2, 1000, 1, "*0.1|+-273.14")

        });

    }

}
