/*
 * Builds, once on first use of the class, a static ModuleData table of seven engine readings such
 * as boost, pressures, temperatures, speed and fuel level. All rows pass the same protocol and
 * leading settings and differ in the fourth, twelfth, fifteenth and sixteenth arguments and in the
 * trailing '|'-separated scaling string.
 */
using System.Collections.Generic;

namespace ModulePidData
{

    public static class module_fca_pcm_6F10_003
    {
        /// <summary>
        /// Each scaling step starts with an operator symbol. Taken left to right, '*1.0|+-40.0'
        /// turns a raw 130 into 90, and '*0.25' turns 3200 into 800. The fourth argument is
        /// distinct on every row.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6F10-003", new List<PidDataItem>() 
        { 
            new PidDataItem("Actual Boost Pressure", "Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40000173, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6183, 0, 2, 100, 1, "*0.0145"), 
            new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_Millibar", 40000174, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6486, 0, 2, 100, 1, "*1.0"), 
            new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000175, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 4099, 0, 2, 100, 1, "*1.0|+-40.0"), 
            new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 40000176, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6479, 0, 2, 1000, 2, "*1.0"), 
            new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000177, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 4096, 0, 2, 100, 1, "*0.25"), 
            new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40000178, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 39842, 0, 2, 200, 1, "*1.0|+-100.0"), 
            new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_Millibar", 40000180, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 8, 6455, 0, 2, 100, 2, "*1.0") 
        });
    }
}
