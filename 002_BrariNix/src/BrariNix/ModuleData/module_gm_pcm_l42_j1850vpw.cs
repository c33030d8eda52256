/*
 * Supplies the static ModuleData record for another GM PCM J1850 VPW variant, with three
 * PidDataItem entries built once when the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_l42_j1850vpw
    {
        /// <summary>
        /// Items differ only in ID, two later numbers and the last string. That string is a
        /// '|'-separated list of operator-prefixed steps, such as '*1.0' then '/145.0'.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-l42-j1850vpw",
            new List<PidDataItem>
            {
                new PidDataItem("Air Fuel Ratio","Engine_ActualAirFuelRatio", "Ratio_ToOne",30000604, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4510, 0, 1, 75, 1, "*1.0|/10.0"),
                new PidDataItem("Barometric pressure","Engine_BarometricPressure", "Pressure_KiloPascals",30000605, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4509, 0, 1, 100, 1, "+28.0|/2.71"),
                new PidDataItem("Fuel Pressure","Engine_FuelPressure", "Pressure_KiloPascals",30000606, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 5417, 0, 1, 75, 1, "*1.0|/145.0")
            });
    }
}
