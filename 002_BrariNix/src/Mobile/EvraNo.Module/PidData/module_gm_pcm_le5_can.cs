/*
 * Holds a one-row ModuleData table keyed "gm-pcm-le5-can" with an air-fuel ratio PidDataItem,
 * built once by the static initializer and read through Data.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_le5_can
    {
        public static ModuleData Data = new ModuleData(
            "GM PCM", 
            "GM PCM", 
            "gm-pcm-le5-can", 
            new List<PidDataItem>
            {
                new PidDataItem("Air Fuel Ratio", "Engine_ActualAirFuelRatio", "Ratio_ToOne", 30000177, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4510, 0, 1, 75, 1, "*1.0|/10.0"),
            }
        );
    }
}
