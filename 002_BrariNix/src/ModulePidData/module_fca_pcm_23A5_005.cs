
/*
 * Defines one static ModuleData value that lists seven readable parameters for an "FCA PCM"
 * module. Each parameter entry pairs a display name and two key strings with a numeric id, the ISO
 * 15765 500 kbps protocol, a set of numeric fields and a text scaling formula.
 */
namespace ModulePidData
{


    /// <summary>
    /// The class has no behavior and exists only to expose Data.
    /// </summary>
    public static class module_fca_pcm_23A5_005
    {
        /// <summary>
        /// The static initializer builds this field once, on first use of the class. The field is
        /// not readonly, so other code can replace it. Two entries share the key
        /// Transmission_FluidTemperature but have different ids. The literal 0000000000000000 is
        /// plain integer zero, since C# has no octal literals. Each scaling string has a multiply,
        /// a divide and an add step, separated by pipes.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-23A5-005",
          new System.Collections.Generic.List<PidDataItem>()
          {
                new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40000225, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 265, 0, 2, 100, 1, "*0.059|/1.0|+0.0"),
                new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40000226, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45074, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
                new PidDataItem("Calculated Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000227, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45072, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
                new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40000228, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 554, 0, 1, 100, 1, "*4.0|/1.0|+0.0"),
                new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40000230, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 430, 0, 1, 75, 1, "*0.5|/1.0|+0.0"),
                new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40000231, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 372, 0, 2, 100, 1, "*0.2|/1.0|+0.0"),
                new PidDataItem("Thermistor Measured Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000233, 1, 
                PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0000000000000000, 8, 45073, 0, 2, 1000, 2, "*0.0156|/1.0|+0.0"),
          });
    }
}
