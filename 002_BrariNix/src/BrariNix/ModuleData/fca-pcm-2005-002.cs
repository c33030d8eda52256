/*
 * Declares one fixed table of readable values for a module as a public static ModuleData built
 * from two labels, an id string and a list of PidDataItem rows. Each row gives a display name, a
 * category string, a unit string, a numeric id, the protocol, more numeric fields and a closing
 * string of pipe-separated steps.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_2005_002
    {
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2005-002", new List<PidDataItem>()
        {new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit",40001440,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45074,0,0x2, 1000,0x1,"*0.0156"), 
new PidDataItem("Engine Coolant Temperature","Engine_CoolantTemperature","Temperature_DegreesFahrenheit",40001441,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45077,0,0x2, 1000,0x1,"*0.0156"), 
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40001442,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,469,0, 0x2, 100,0x1,"*1.0"), 
new PidDataItem("Thermistor Measured Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001443,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45073,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Trans Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001444,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45072,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0")
        });
    }
}
