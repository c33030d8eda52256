/*
 * Gives four PID entries for another powertrain module, all in degrees Fahrenheit and all scaled
 * by the same 0.0156 factor.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_2003_019
    {
        /// <summary>
        /// The last two scale strings add "/1.0|+0.0", which changes nothing, so every entry maps a
        /// raw 6400 to 99.84. The two transmission-category entries carry different names and the
        /// identifiers 0xB011 and 0xB010.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2003-019", new List<PidDataItem>() 
        {new PidDataItem( "Calculated Oil Temp","Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001413, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xB012, 0x0000, 2, 1000,1, "*0.0156"), 
 new PidDataItem( "Engine Coolant Temperature","Engine_CoolantTemperature", "Temperature_DegreesFahrenheit", 40001414, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xB015, 0x0000, 2, 1000,1, "*0.0156"), 
 new PidDataItem( "Thermistor Measured Oil Temperature","Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001415, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xB011, 0x0000, 2, 1000,1, "*0.0156|/1.0|+0.0"), 
 new PidDataItem( "Trans Oil Temperature","Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001416, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0xB010, 0x0000, 2, 1000,1, "*0.0156|/1.0|+0.0") });
    }
}
