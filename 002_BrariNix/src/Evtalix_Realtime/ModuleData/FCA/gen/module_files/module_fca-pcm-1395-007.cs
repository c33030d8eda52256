/*
 * Defines a four-entry PID table for another powertrain module. It uses the same protocol and
 * shared hexadecimal arguments as the other tables, but a different set of identifiers and scale
 * strings.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_1395_007
    {
        /// <summary>
        /// Scale strings here vary in length: "+-20.0" only offsets, so a raw 300 gives 280, while
        /// "*0.5|+-40.0" turns a raw 180 into 90 and then 50.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-1395-007", new List<PidDataItem>() 
        {new PidDataItem( "Boost Pressure","Engine_ChargePressure", "Pressure_Bar", 40001380, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x168, 0x0015, 2, 100,1, "*0.000977"), 
 new PidDataItem( "Engine Oil Temp","Engine_OilTemperature", "Temperature_DegreesCelsius", 40001381, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x165, 0x0013, 2, 1000,1, "*0.5|+-40.0"), 
 new PidDataItem( "Exhaust Gas Temperature","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001382, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x168, 0x0003, 2, 1000,1, "+-20.0"), 
 new PidDataItem( "Fuel Rail Pressure","Engine_FuelPressure", "Pressure_Bar", 40001383, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xD058, 0x0000, 2, 100,1, "*1.0") });
    }
}
