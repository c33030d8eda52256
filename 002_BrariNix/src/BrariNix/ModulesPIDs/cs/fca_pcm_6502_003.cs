/*
 * Declares one static table of five PID entries for the "fca-pcm-6502-003" module. It has the same
 * shape as the other module table, with entries on the same protocol and the same year values.
 */
using System.Collections.Generic;
namespace ModulePidData
{
    public static class module_fca_pcm_6502_003
    {
        /// <summary>
        /// The third entry reuses its category string as its display name. Only the fifth entry has
        /// 2 rather than 1 just before its closing string. Ids run from 40001721 to 40001726
        /// without 40001725.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6502-003", new List<PidDataItem> { new PidDataItem("Actual Boost Pressure", "Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40001721, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6183, 0, 2, 100, 1, "*0.0145"), new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_Millibar", 40001722, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6486, 0, 2, 100, 1, "*1.0"), new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001723, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 4099, 0, 2, 100, 1, "*1.0|+-40.0"), new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001724, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 4096, 0, 2, 100, 1, "*0.25"), new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_Millibar", 40001726, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6455, 0, 2, 100, 2, "*1.0")});
    }
}
