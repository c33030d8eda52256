/*
 * Holds one static ModuleData for "gm-tcm-lb7-j1850vpw" with one transmission fluid temperature
 * row on the J1850VPW_10400BPS_J1962_P2 protocol constant.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_tcm_lb7_j1850vpw
    {

        public static ModuleData Data = new ModuleData("GM TCM", "GM TCM", "gm-tcm-lb7-j1850vpw", new List<PidDataItem>(){
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature","Temperature_DegreesCelsius", 30000758, 1, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 24, 241, 0, 5, 6464, 0, 1, 1000, 1, "+-40.0"),
        });
    }
}
