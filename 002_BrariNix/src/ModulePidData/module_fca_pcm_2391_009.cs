
/*
 * Defines a ten-entry PID table for an FCA PCM variant, exposed as one static ModuleData value and
 * containing no code beyond the initializer. Apart from the IDs and the identifier strings, every
 * argument matches module_fca_pcm_2390_014. A change to a shared field such as a formula has to be
 * made in both places to keep them alike.
 */
namespace ModulePidData
{


    /// <summary>
    /// No constructor or methods; the class exists to carry the Data field.
    /// </summary>
    public static class module_fca_pcm_2391_009
    {
        /// <summary>
        /// IDs run from 40001595 to 40001606, skipping 40001602 and 40001605. Coolant is the only
        /// entry with a Celsius unit; its formula masks to 16 bits and subtracts 64, so a raw
        /// 0x10096 would come out as 86 if applied left to right. Fuel Remaining's '*1.0|+-100.0'
        /// would turn a raw 175 into 75, and manifold pressure's '*0.2' turns 500 into 100.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2391-009",
          new System.Collections.Generic.List<PidDataItem>()
          {
                new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001595, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 265, 0, 2, 100, 1, "*0.059"),
                new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001596, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45074, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"),
                new PidDataItem("Calculated Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001597, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45072, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"),
                new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001598, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 407, 0, 2, 100, 1, "&65535|*1.0|+-64.0"),
                new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40001599, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 554, 0, 1, 100, 1, "*4.0"),
                new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001600, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 469, 0, 2, 100, 1, "*1.0"),
                new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001601, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 551, 0, 2, 200, 1, "*1.0|+-100.0"),
                new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001603, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 430, 0, 1, 75, 1, "*0.5"),
                new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40001604, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 264, 0, 2, 100, 2, "*0.2"),
                new PidDataItem("Thermistor Measured Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001606, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45073, 0, 2, 1000, 1, "*0.0156|/1.0|+0.0"),
          });
    }
}
