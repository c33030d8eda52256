/*
 * Declares one static table of four PID entries for the "fca-pcm-6302-011" module. Each entry
 * pairs a display name with a category name, a unit name and a numeric id, and uses the ISO15765
 * 500 kbps protocol.
 */
using System.Collections.Generic;
namespace ModulePidData
{
    public static class module_fca_pcm_6302_011
    {
        /// <summary>
        /// A static field initializer builds this list once, when the class is first used, and
        /// every reader shares that instance. The last string of each entry chains
        /// operator-prefixed terms joined by '|'.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6302-011", new List<PidDataItem> { new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_Millibar", 40001717, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6490, 0, 2, 100, 1, "+-32768.0"), new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001718, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 45074, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"), new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_Bar", 40001719, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6471, 0, 2, 75, 1, "*0.5"), new PidDataItem("Outlet PreCat EGT", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001720, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6364, 0, 2, 100, 1, "*0.02|+-40.0")});
    }
}
