/*
 * Lists five PID entries for a further powertrain module variant. As in its siblings, the static
 * field initializer creates the table, and Data is the class's only member.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_1605_016
    {
        /// <summary>
        /// Four entries end in 2 and the last in 1. The three temperatures share "*0.1|+-273.14",
        /// so a raw 3000 becomes 300.0 and then 26.86. The final entry reuses the 0xD058 and "*1.0"
        /// values also seen in the 1395-007 table.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-1605-016", new List<PidDataItem>() 
        {new PidDataItem( "Engine Oil Temp","Engine_OilTemperature", "Temperature_DegreesCelsius", 40001388, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x165, 0x000F, 2, 1000,2, "*0.1|+-273.14"), 
 new PidDataItem( "Exhaust Gas Temperature","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001389, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x17E, 0x0005, 2, 100,2, "*0.1|+-273.14"), 
 new PidDataItem( "Exhaust Gas Temperature 0","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001390, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1A1, 0x000B, 2, 100,2, "*0.1|+-273.14"), 
 new PidDataItem( "Fuel Rail Pressure","Engine_FuelPressure", "Pressure_Bar", 40001391, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1E6, 0x0001, 2, 100,2, "*0.1"), 
 new PidDataItem( "Fuel Rail Pressure Control","Engine_FuelPressure", "Pressure_Bar", 40001392, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xD058, 0x0000, 2, 100,1, "*1.0") });
    }
}
