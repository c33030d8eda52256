/*
 * Holds the readable values for a second variant of the same powertrain module, as one ModuleData
 * built from seven PidDataItem entries. It follows the same layout as the other module tables. A
 * caller reaches the table through its static Data field and reads the list.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// The third ModuleData argument repeats the class suffix, so renaming either one means
    /// changing the other to match.
    /// </summary>
    public static class module_fca_pcm_0903_000
    {
        /// <summary>
        /// Unlike the first table, some formula strings here hold several parts separated by the
        /// pipe character, as in the coolant entry. The knock entry uses 2 where every other entry
        /// uses 1 in the sixteenth argument. Every argument is positional, so inserting or dropping
        /// a value shifts the meaning of all later ones. The compiler catches that only where the
        /// types stop matching.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0903-000", new System.Collections.Generic.List<PidDataItem>(){new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001301u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 368u, 0u, 2u, 100u, 1u, "*0.059"), new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001302u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 407u, 0u, 2u, 100u, 1u, "&65535|*1.0|+-64.0"), new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001303u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 469u, 0u, 2u, 100u, 1u, "*1.0"), new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001304u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 1040u, 0u, 1u, 200u, 1u, "*1.0|+-100.0"), new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001306u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 781u, 0u, 1u, 100u, 2u, "*0.5"), new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001307u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 372u, 0u, 2u, 100u, 1u, "*0.2"), new PidDataItem("Inlet Charge Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 40001309u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 0u, 0u, 2u, 100u, 1u, "*0.02")});
    }
}
