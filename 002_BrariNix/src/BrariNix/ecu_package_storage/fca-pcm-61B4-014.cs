/*
 * Holds one static ModuleData for the "FCA PCM" module, built with eight PidDataItem entries that
 * each pair a display name, a signal name and a unit name with a fixed set of numeric fields and a
 * trailing text string. The list is created once, when the class is first used, and every entry
 * uses the same protocol value.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Nothing creates an instance of this static class; callers read the table through
    /// module_fca_pcm_61B4_014.Data.
    /// </summary>
    public static class module_fca_pcm_61B4_014
    {
        /// <summary>
        /// Data is static but not readonly, so assigning to it replaces the table for every reader.
        /// Its constructor gets the same name twice, then an identifier that matches the file name.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-61B4-014", new List<PidDataItem>()
        {
            new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_KiloPascals", 40000788, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 265, 0, 2, 100, 1, "*5.0"),
            new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40000789, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45074, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
            new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000790, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 407, 0, 2, 100, 1, "&65535|*1.0|+-64.0"),
            new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40000791, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 554, 0, 1, 100, 1, "*10.0"),
            new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000792, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 469, 0, 2, 100, 1, "*1.0"),
            new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40000793, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 551, 0, 2, 200, 1, "*1.0|+-100.0"),
            new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40000796, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 372, 0, 2, 100, 2, "*0.2"),
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000798, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45073, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
        });
    }
}
