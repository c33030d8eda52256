/*
 * Holds one static ModuleData for "gm-tcm-ll8-can" whose single transmission fluid temperature row
 * shares 6464 and "+-40.0" with the lb7 row but uses the ISO15765 constant.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_tcm_ll8_can
    {

        public static ModuleData Data = new ModuleData("GM TCM", "GM TCM", "gm-tcm-ll8-can", new List<PidDataItem>(){
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature","Temperature_DegreesCelsius", 30000527, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2018, 2026, 0, 4, 6464, 0, 1, 1000, 1, "+-40.0"),
        });
    }
}
