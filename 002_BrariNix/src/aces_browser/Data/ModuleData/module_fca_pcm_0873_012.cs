/*
 * Defines a five-entry FCA PCM parameter table as a single ModuleData; its ids run from 40001180
 * to 40001184 without gaps.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only the Data field and has no behaviour.
    /// </summary>
    public static class module_fca_pcm_0873_012
    {
        /// <summary>
        /// A shared instance built before its first read. Coolant here is in Fahrenheit, taken from
        /// 45077 with "*0.0156", unlike the Celsius entries on 285 in other tables. Two rows share
        /// the key Transmission_FluidTemperature, with the values 45073 and 45072.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0873-012", new List<PidDataItem>()
        {
new PidDataItem ("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001180, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45074, 0, 2, 1000, 1, "*0.0156"),
new PidDataItem ("Engine Coolant Temperature", "Engine_CoolantTemperature", "Temperature_DegreesFahrenheit", 40001181, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45077, 0, 2, 1000, 1, "*0.0156"),
new PidDataItem ("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001182, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 469, 0, 2, 100, 1, "*1.0"),
new PidDataItem ("Thermistor Measured Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001183, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45073, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"),
new PidDataItem ("Trans Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001184, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45072, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"),
        });
    }
}
