/*
 * Holds a second fixed table in the same shape as the other module, under a different key, built
 * when the class is first used and read through the static Data field. It covers the same signal
 * categories plus oil pressure, knock retard and transmission fluid temperature, and several rows
 * use units other than those in the first table.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_6BCA_000
    {
        /// <summary>
        /// Row identifiers rise from 40000023 to 40000033 with 40000032 skipped, so the row count
        /// does not give the last identifier. Intake air temperature reuses 6453 and the same step
        /// string as the other table. Oil pressure, fuel remaining and knock retard put 1 where the
        /// other rows put 2 in the slot after the 0. Step strings hold up to three steps, and the
        /// coolant row starts with an '&amp;' step before its multiply and add.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6BCA-000", new List<PidDataItem>
        {
            new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40000023, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 265, 0u, 2u, 100u, 1u, "*0.059"),
            new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40000024, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 45074, 0u, 2u, 1000u, 2u, "*0.0156|/1.0"),
            new PidDataItem("Engine Coolant Temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000025, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 285, 0u, 2u, 100u, 1u, "&65535|*1.0|+-64.0"),
            new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40000026, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 554, 0u, 1u, 100u, 1u, "*4.0"),
            new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000027, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 469, 0u, 2u, 100u, 1u, "*1.0"),
            new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40000028, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 551, 0u, 1u, 200u, 1u, "*1.0|+-100.0"),
            new PidDataItem("Intake Air Temperature", "Engine_IntakeAirTemperature", "Temperature_DegreesCelsius", 40000029, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6453, 0u, 2u, 100u, 1u, "*1.0|+-40.0"),
            new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40000030, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 430, 0u, 1u, 100u, 1u, "*0.5|/1.0|+0.0"),
            new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40000031, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 264, 0u, 2u, 100u, 2u, "*0.2"),
            new PidDataItem("Transmission fluid temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000033, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 45073, 0u, 2u, 1000u, 2u, "*0.0156|/1.0|+0.0")
        });
    }
}
