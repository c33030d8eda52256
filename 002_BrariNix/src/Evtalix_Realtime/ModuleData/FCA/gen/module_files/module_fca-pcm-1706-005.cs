/*
 * Holds a two-entry PID table, for coolant temperature and engine speed, in a public static field
 * that is not readonly, so any code can replace it.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_1706_005
    {
        /// <summary>
        /// The speed string multiplies by 0.25, so a raw 3200 gives 800.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-1706-005", new List<PidDataItem>() 
        {new PidDataItem( "Engine Coolant Temperature","Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001751, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1003, 0x0000, 2, 1000,1, "*0.0196078|+-40.0"), 
 new PidDataItem( "Engine Speed","Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001752, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x040u, 0x07E0u, 0x07E8u, 0x00000000U, 0x08, 0x1000, 0x0000, 2, 100,1, "*0.25") });
    }
}
