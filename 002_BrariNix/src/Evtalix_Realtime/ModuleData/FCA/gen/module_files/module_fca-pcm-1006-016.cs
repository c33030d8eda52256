/*
 * Builds a fixed table of seven PID entries for one powertrain module, held in a single static
 * field that callers read as ModuleData. Every entry shares the same protocol value and the same
 * four hexadecimal arguments, and differs in name, category, unit, numeric id and the numbers that
 * follow.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_1006_016
    {
        /// <summary>
        /// Each closing string reads as a chain of arithmetic steps split by pipes, and here the
        /// /1.0 and +0.0 steps change nothing. On the first entry a raw 1280 becomes 1280 ×
        /// 0.0078125 = 10.0. Numeric ids run from 40001338 to 40001344 without gaps.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-1006-016", new List<PidDataItem>() 
        {new PidDataItem( "Boost Pressure","Engine_ChargePressure", "Pressure_PoundsPerSquareInch", 40001338, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x22, 0x0004, 2, 100,1, "*0.0078125|/1.0|+0.0"), 
 new PidDataItem( "Exhaust Gas Temp 1","Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001339, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x48, 0x000E, 2, 100,1, "*0.5|/1.0|+0.0"), 
 new PidDataItem( "Exhaust Gas Temp 2","Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001340, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x48, 0x0024, 2, 100,1, "*0.5|/1.0|+0.0"), 
 new PidDataItem( "Exhaust Gas Temp 3","Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001341, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x48, 0x0018, 2, 100,1, "*0.5|/1.0|+0.0"), 
 new PidDataItem( "Fuel Pressure Sensor","Engine_FuelPressure", "Pressure_MegaPascals", 40001342, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x24, 0x0000, 2, 75,1, "*0.0488|/1.0|+0.0"), 
 new PidDataItem( "HPCR Fuel Pressure","Engine_FuelPressure", "Pressure_MegaPascals", 40001343, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x3D, 0x000A, 2, 75,1, "*0.0048|/1.0|+0.0"), 
 new PidDataItem( "Trans Sump Temperature","Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001344, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x09, 0x3A, 0x0009, 2, 1000,1, "*0.015625|/1.0|+0.0") });
    }
}
