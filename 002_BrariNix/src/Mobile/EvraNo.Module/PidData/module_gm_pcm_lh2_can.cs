/*
 * Holds a two-row ModuleData table keyed "gm-pcm-lh2-can", read through Data.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lh2_can
    {
        /// <summary>
        /// The oil pressure row repeats the lde table's arguments except for its ID 30000249, and
        /// the Baro row shares 4509 and its expression string with the lg4 table.
        /// </summary>
        public static ModuleData Data = new ModuleData(
            "GM PCM", 
            "GM PCM", 
            "gm-pcm-lh2-can", 
            new List<PidDataItem>
            {
                new PidDataItem("Baro", "Engine_BarometricPressure", "Pressure_KiloPascals", 30000247, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4509, 0, 1, 100, 1, "+28.0|/2.71"),
                new PidDataItem("Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 30000249, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
            }
        );
    }
}
