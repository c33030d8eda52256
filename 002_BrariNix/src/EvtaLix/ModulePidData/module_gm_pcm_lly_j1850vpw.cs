/*
 * Builds one static ModuleData for a GM PCM on J1850 VPW, listing three PID entries: barometric,
 * boost and fuel rail pressure.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lly_j1850vpw
    {
        /// <summary>
        /// The third argument matches the class name, with hyphens in place of underscores. Every
        /// entry here shares one protocol and the values 16 and 241 where the CAN module's entries
        /// carry 2016 and 2024.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-lly-j1850vpw", new List<PidDataItem>()
        {
            new PidDataItem("Barometric pressure", "Engine_BarometricPressure", "Pressure_KiloPascals", 30000870, 1, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4689, 0, 1, 100, 1, "+0.0"),
            new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 30000871, 1, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4461, 0, 1, 75, 1, "*1.0"),
            new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_MegaPascals", 30000872, 1, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 5694, 0, 2, 75, 1, "/256.0"),
        });
    }
}
