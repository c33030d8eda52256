/*
 * Builds one static ModuleData for a PCM from two equal labels, a third label repeating the file
 * name, and four entries, each pairing a display name, a value key and a unit with numeric fields
 * and a pipe-separated scaling string.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_2005_010
    {
        /// <summary>
        /// *0.015625 is 1/64, so a raw 4800 gives 75.0, while *0.0156 gives 74.88; the /1.0|+0.0
        /// steps leave the value unchanged.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2005-010", new List<PidDataItem>()
        {new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit",40001447,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45074,0,0x2, 1000,0x2,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Engine Coolant Temperature","Engine_CoolantTemperature","Temperature_DegreesFahrenheit",40001448,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45077,0,0x2, 1000,0x2,"&65535|*0.015625"), 
new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001449,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45073,0,0x2, 1000,0x2,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Transmission Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001450,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45072,0,0x2, 1000,0x2,"*0.015625")
        });
    }
}
