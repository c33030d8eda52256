/*
 * Builds the six-entry reading table for the key "fca-pcm-0212-013". It holds the same readings
 * and scaling strings as the 0212_011 table.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly.
    /// </summary>
    public static class module_fca_pcm_0212_013
    {
        /// <summary>
        /// This table differs from the 0212_011 one in a few places. Barometric pressure uses
        /// 12326, not 806, and fuel remaining uses 1040, not 12350. Coolant carries 1000 where that
        /// table has 100, and its display name reads "Engine Coolant Temperature". Knock retard
        /// comes last, after manifold pressure.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0212-013", new List<PidDataItem>()
        {
           new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001084, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12326, 0, 2, 100, 1, "*0.059"),
           new PidDataItem("Engine Coolant Temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001085, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12331, 0, 1, 1000, 1, "*0.75|+-48.0"),
           new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001086, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12338, 0, 2, 100, 1, "*1.0"),
           new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001087, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 1040, 0, 1, 200, 1, "*1.0|+-100.0"),
           new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001089, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12327, 0, 2, 100, 1, "*0.2"),
           new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001090, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12341, 0, 1, 100, 2, "*0.375")

        });

    }

}
