
/*
 * Holds a nine-entry PID table for another FCA PCM variant as one static ModuleData value with no
 * behaviour of its own. Compared with fca-pcm-2390-014, it drops the calculated transmission oil
 * temperature entry and uses 285 instead of 407 for coolant. It also lists the transmission fluid
 * temperature under its own label, and gives Knock Retard 100 and a longer formula.
 */
namespace ModulePidData
{


    /// <summary>
    /// Has only the one static field; callers read Data directly and all share the same instance
    /// unless something assigns a new one.
    /// </summary>
    public static class module_fca_pcm_2390_015
    {
        /// <summary>
        /// Here each entry has its own second string, so no key repeats. IDs skip 40001581 and
        /// 40001584. 'Calculated Oil Temp' ends at '/1.0', with no '+0.0' token; as arithmetic the
        /// result is the same. Coolant's '&amp;65535|*1.0|+-64.0', read left to right, keeps the
        /// low 16 bits and subtracts 64, so a raw 150 gives 86.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2390-015",
          new System.Collections.Generic.List<PidDataItem>()
          {
                new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001575, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 265, 0, 2, 100, 1, "*0.059"),
                new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001576, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45074, 0, 2, 1000, 2, "*0.0156|/1.0"),
                new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001577, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 285, 0, 2, 100, 1, "&65535|*1.0|+-64.0"),
                new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40001578, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 554, 0, 1, 100, 1, "*4.0"),
                new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001579, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 469, 0, 2, 100, 1, "*1.0"),
                new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001580, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 551, 0, 2, 200, 1, "*1.0|+-100.0"),
                new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001582, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 430, 0, 1, 100, 1, "*0.5|/1.0|+0.0"),
                new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40001583, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 264, 0, 2, 100, 2, "*0.2"),
                new PidDataItem("Transmission fluid temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001585, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45073, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
          });
    }
}
