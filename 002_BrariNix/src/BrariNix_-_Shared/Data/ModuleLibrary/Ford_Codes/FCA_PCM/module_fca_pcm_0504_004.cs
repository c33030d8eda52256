/*
 * Builds the five-entry reading table for the key "fca-pcm-0504-004". These entries carry 9 in the
 * eleventh argument where the 08x tables carry 8, and most set a nonzero thirteenth argument.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly.
    /// </summary>
    public static class module_fca_pcm_0504_004
    {
        /// <summary>
        /// Two entries share the channel name Engine_FuelPressure. They differ in display name, in
        /// unit (pounds per square inch versus megapascals) and in id (40001121 versus 40001122).
        /// Anything that needs to tell them apart must use one of those fields, not the channel
        /// name.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0504-004", new List<PidDataItem>()
        {
           new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40001119, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 34, 4, 2, 100, 1, "*0.0078125"),
           new PidDataItem("Exhaust Gas Temp", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001120, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 8, 2, 2, 100, 1, "*0.1|+-273.14"),
           new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_PoundsPerSquareInch", 40001121, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 36, 0, 2, 75, 1, "*7.0778416"),
           new PidDataItem("High Pressure Fuel Pressure", "Engine_FuelPressure", "Pressure_MegaPascals", 40001122, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 61, 35, 2, 75, 2, "*0.0488"),
           new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001123, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 36, 18, 2, 1000, 2, "*0.015625")

        });

    }

}
