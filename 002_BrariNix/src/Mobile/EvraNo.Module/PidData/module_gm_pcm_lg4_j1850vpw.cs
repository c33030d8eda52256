/*
 * Holds a one-row ModuleData table keyed "gm-pcm-lg4-j1850vpw". Its barometric pressure row uses
 * the J1850 VPW protocol rather than the ISO15765 protocol of the CAN tables.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lg4_j1850vpw
    {
        public static ModuleData Data = new ModuleData(
            "GM PCM", 
            "GM PCM", 
            "gm-pcm-lg4-j1850vpw", 
            new List<PidDataItem>
            {
                new PidDataItem("Barometric pressure", "Engine_BarometricPressure", "Pressure_KiloPascals", 30000666, 1, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4509, 0, 1, 100, 1, "+28.0|/2.71"),
            }
        );
    }
}
