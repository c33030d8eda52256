/*
 * Holds a second module table whose id string matches the class name with hyphens in place of
 * underscores. Both of its rows share the Transmission_FluidTemperature category, so that category
 * string does not pick out a single row.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_2005_007
    {
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2005-007", new List<PidDataItem>()
        {new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001445,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45074,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Transmission Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001446,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45072,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0")
        });
    }
}
