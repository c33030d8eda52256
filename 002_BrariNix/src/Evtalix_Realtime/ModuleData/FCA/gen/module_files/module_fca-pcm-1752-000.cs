/*
 * Sets up five PID entries for one more powertrain module, passing each name, category and unit
 * string exactly as written.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_1752_000
    {
        /// <summary>
        /// The two millibar entries only subtract 32767, so a raw 33780 becomes 1013.0. The oil
        /// temperature entry uses the same 0x168 and 0x0015 pair as boost pressure in the 1395-007
        /// table but has a different scale string, so that pair alone does not tell entries apart
        /// across tables.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-1752-000", new List<PidDataItem>() 
        {new PidDataItem( "Barometric Pressure","Engine_BarometricPressure", "Pressure_Millibar", 40001408, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1956, 0x0000, 2, 1000,1, "+-32767.0"), 
 new PidDataItem( "Boost Pressure","Engine_ChargePressure", "Pressure_Millibar", 40001409, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x195A, 0x0000, 2, 1000,1, "+-32767.0"), 
 new PidDataItem( "Engine Oil Temp","Engine_OilTemperature", "Temperature_DegreesCelsius", 40001410, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x168, 0x0015, 2, 1000,2, "*0.1|+-273.14"), 
 new PidDataItem( "Exhaust Gas Temperature","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001411, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x168, 0x005C, 2, 100,2, "*0.1|+-273.14"), 
 new PidDataItem( "Fuel Rail Pressure","Engine_FuelPressure", "Pressure_Bar", 40001412, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1947, 0x0000, 2, 100,1, "*0.049") });
    }
}
