/*
 * Defines one PCM module's signal table as a static ModuleData, built once when the class is first
 * used. Each PidDataItem row pairs a display name, a channel name, a unit name and an identifier
 * with fixed protocol and numeric settings.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_4010_005 
    {
        /// <summary>
        /// Two rows share the channel name Engine_Speed but differ in their numbers, and their
        /// strings end in *1.0 versus *0.25, so that name alone does not pick out one row.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM","fca-pcm-4010-005", new List<PidDataItem>() { 
            new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",40001758,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,62469,0,2,100,1,"&65535|*1.0|+-40.0"),
            new PidDataItem("Engine RPM","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40001759,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,20488,0,2,100,1,"*1.0"),
            new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40001760,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,62476,0,2,100,1,"*0.25"),
            new PidDataItem("Transmission fluid temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",40001761,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,21789,0,2,1000,2,"*1.0|+-50.0")
         });
    }
}
