/*
 * Defines the readable values for a third variant: six PidDataItem entries packed into one
 * ModuleData and exposed through the static Data field. Its identifiers start at 40000009, far
 * below the range used by the other two tables. Its pressures are declared in pounds per square
 * inch and millibar rather than kilopascals or inches of mercury.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// As in the sibling tables, the class suffix 0DB6_013 reappears in the third argument as
    /// fca-pcm-0DB6-013, keeping its upper-case letters.
    /// </summary>
    public static class module_fca_pcm_0DB6_013
    {
        /// <summary>
        /// Like the other tables, this list is built only once, on first access to the class. Only
        /// the last entry carries 2 in the sixteenth argument. The first entry's factor of 0.0145
        /// is the only one below 0.1 in this table.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0DB6-013", new System.Collections.Generic.List<PidDataItem>(){new PidDataItem("Actual Boost Pressure", "Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40000009u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6183u, 0u, 2u, 100u, 1u, "*0.0145"), new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_Millibar", 40000010u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6486u, 0u, 2u, 100u, 1u, "*1.0"), new PidDataItem("Engine Coolant Temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000011u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 4099u, 0u, 2u, 100u, 1u, "*1.0|+-40.0"), new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000012u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 4096u, 0u, 2u, 100u, 1u, "*0.25"), new PidDataItem("Intake Air Temperature", "Engine_IntakeAirTemperature", "Temperature_DegreesCelsius", 40000013u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6453u, 0u, 2u, 100u, 1u, "*1.0|+-40.0"), new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_Millibar", 40000014u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6455u, 0u, 2u, 100u, 2u, "*1.0")});
    }
}
