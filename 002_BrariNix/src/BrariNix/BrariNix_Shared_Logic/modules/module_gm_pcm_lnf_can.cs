/*
 * Defines a fixed, shared table of four PID definitions for the GM PCM module keyed
 * "gm-pcm-lnf-can", created once on first use of the class.
 */
using System;
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lnf_can
    {
        public static ModuleData Data = new ModuleData("GM PCM","GM PCM", "gm-pcm-lnf-can", new List<PidDataItem>
        {
            new PidDataItem("Baro","Engine_BarometricPressure", "Pressure_KiloPascals",(UInt32)30000332, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0,4, 4509,0,1,100,1, @"+28.0|/2.71"),
            new PidDataItem("Engine Oil Temperature","Engine_OilTemperature", "Temperature_DegreesCelsius",(UInt32)30000333, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0,4, 4436,0,1,1000,1, @"+-40.0"),
            new PidDataItem("Oil Pressure","Engine_OilPressure", "Pressure_KiloPascals",(UInt32)30000336, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0,4, 5232,0,1,100,1, @"*4.0"),
            new PidDataItem("Requested Boost","Engine_BoostVacuum", "Pressure_KiloPascals",(UInt32)30000337, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0,4, 12429,0,1,100,1, @"*2.0"),
        });
    }
}
