/*
 * Supplies a fixed table of six readable values for one powertrain control module, built once as a
 * ModuleData that holds a list of PidDataItem entries. The code has no logic of its own: callers
 * read the public static Data field. Every entry passes the same protocol argument. Entries differ
 * in their names, unit, numeric identifier, a few later numbers and the trailing formula string.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// The class name and the third ModuleData argument carry the same key, with dashes in the
    /// string. Keep them in step when copying this file for another module.
    /// </summary>
    public static class module_fca_pcm_0881_017
    {
        /// <summary>
        /// Data is assigned by the static initializer the first time the class is touched.
        /// Arguments are positional, so their meaning lives only in the PidDataItem constructor.
        /// Here the fourth argument runs from 40001273 to 40001280, with gaps and no repeats. The
        /// final string is passed unchanged as text for PidDataItem to interpret.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0881-017", new System.Collections.Generic.List<PidDataItem>(){new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001273u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 265u, 0u, 2u, 100u, 1u, "*0.059"), new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001274u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 45074u, 0u, 2u, 1000u, 1u, "*0.0156"), new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40001275u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 554u, 0u, 1u, 100u, 1u, "*4.0"), new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001277u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 430u, 0u, 1u, 75u, 1u, "*0.5"), new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001278u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 372u, 0u, 2u, 100u, 1u, "*0.2"), new PidDataItem("Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001280u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 45072u, 0u, 2u, 1000u, 1u, "*0.0156")});
    }
}
