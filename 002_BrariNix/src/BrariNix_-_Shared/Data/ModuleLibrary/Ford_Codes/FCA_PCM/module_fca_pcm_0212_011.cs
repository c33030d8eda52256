/*
 * Builds the six-entry reading table for the key "fca-pcm-0212-011". Protocol, identifier pair and
 * units follow the same layout as the other tables in this folder.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly.
    /// </summary>
    public static class module_fca_pcm_0212_011
    {
        /// <summary>
        /// The twelfth arguments are 806 for barometric pressure and between 12327 and 12350 for
        /// the others. The coolant entry's scaling string "*0.75|+-48.0" has no "&amp;65535" step.
        /// Its fourteenth argument is 1, where the 0171_023 table uses 2.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0212-011", new List<PidDataItem>()
        {
           new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001076, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 806, 0, 2, 100, 1, "*0.059"),
           new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001077, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12331, 0, 1, 100, 1, "*0.75|+-48.0"),
           new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001078, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12338, 0, 2, 100, 1, "*1.0"),
           new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001079, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12350, 0, 1, 200, 1, "*1.0|+-100.0"),
           new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001081, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12341, 0, 1, 100, 2, "*0.375"),
           new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001082, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 12327, 0, 2, 100, 1, "*0.2")

        });

    }

}
