/*
 * Holds one fixed table of readable values for a single powertrain module, built once when the
 * class is first used and read through the static Data field. Each row joins a display name, a
 * signal category name and a unit name with a numeric identifier, the same protocol setting and a
 * string of steps split by '|'.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_6A10_004
    {
        /// <summary>
        /// The key string repeats the class name in lowercase with hyphens. Row identifiers run
        /// without gaps from 40000015 to 40000022. Every row here shares the protocol and the run
        /// of values 64, 2016, 2024, 0 and 8, so changing any of these means editing each row.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6A10-004", new List<PidDataItem>
        {
            new PidDataItem("Actual Boost Pressure", "Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40000015, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6183, 0u, 2u, 100u, 1u, "*0.0145"),
            new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_Millibar", 40000016, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6486, 0u, 2u, 100u, 1u, "*1.0"),
            new PidDataItem("Engine Coolant Temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000017, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 4099, 0u, 2u, 100u, 1u, "*1.0|+-40.0"),
            new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 40000018, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6479, 0u, 2u, 1000u, 2u, "*1.0"),
            new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000019, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 4096, 0u, 2u, 100u, 1u, "*0.25"),
            new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40000020, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 39842, 0u, 2u, 200u, 1u, "*1.0|+-100.0"),
            new PidDataItem("Intake Air Temperature", "Engine_IntakeAirTemperature", "Temperature_DegreesCelsius", 40000021, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6453, 0u, 2u, 100u, 1u, "*1.0|+-40.0"),
            new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_Millibar", 40000022, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6455, 0u, 2u, 100u, 2u, "*1.0")
        });
    }
}
