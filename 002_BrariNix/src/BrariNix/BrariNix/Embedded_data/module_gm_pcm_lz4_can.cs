/*
 * Holds one static ModuleData for "gm-pcm-lz4-can" whose single oil pressure row matches the ly7
 * one except for its display-free eight-digit number.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lz4_can
    {

        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-lz4-can", new List<PidDataItem>(){
            new PidDataItem("Oil Pressure", "Engine_OilPressure","Pressure_KiloPascals", 30000481, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
        });
    }
}
