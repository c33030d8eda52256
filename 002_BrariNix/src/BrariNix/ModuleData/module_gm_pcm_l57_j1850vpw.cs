/*
 * Holds the static ModuleData record for a GM PCM J1850 VPW variant, with a single PidDataItem
 * built when the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_l57_j1850vpw
    {
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-l57-j1850vpw",
            new List<PidDataItem>
            {
                new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature", "Temperature_DegreesCelsius",30000622, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 6464, 0, 1, 1000, 1, "+-40.0")
                
            });
    }
}
