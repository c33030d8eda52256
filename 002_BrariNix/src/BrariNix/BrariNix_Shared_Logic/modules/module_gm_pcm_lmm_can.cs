/*
 * Defines a fixed, shared table of four PID definitions for the GM PCM module keyed
 * "gm-pcm-lmm-can", built once when the class is first used.
 */
using System;
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lmm_can
    {
        /// <summary>
        /// Every row here passes 1512 and 7 where the other tables pass 0 and 4. The two exhaust
        /// rows also pair 12347 and 12346 in the opposite order from the lml table.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM","GM PCM", "gm-pcm-lmm-can", new List<PidDataItem>
        {
            new PidDataItem("Boost Pressure Sensor","Engine_ChargePressure", "Pressure_KiloPascals",(UInt32)30000825, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 1512,7, 12292,0,2,100,1, @"*1.0"),
            new PidDataItem("Oil Pressure","Engine_OilPressure", "Pressure_KiloPascals",(UInt32)30000826, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 1512,7, 5232,0,1,100,1, @"*4.0"),
            new PidDataItem("Exhaust Gas Temperature 1","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000827, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 1512,7, 12347,0,2,100,1, @"*0.1|+-40.0"),
            new PidDataItem("Exhaust Gas Temperature 2","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000828, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 1512,7, 12346,0,2,100,1, @"*0.1|+-40.0"),
        });
    }
}
