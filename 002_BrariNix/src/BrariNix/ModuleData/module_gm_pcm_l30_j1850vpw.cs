/*
 * Builds one shared ModuleData record for a GM PCM on J1850 VPW with three PidDataItem entries.
 * The static field is set up once, when the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_l30_j1850vpw
    {
        /// <summary>
        /// The third string is the only one of the first three arguments that differs between these
        /// sibling files. Each item carries its own numeric ID after its unit name.
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-l30-j1850vpw",
            new List<PidDataItem>
            {
                new PidDataItem("Air Fuel Ratio","Engine_ActualAirFuelRatio", "Ratio_ToOne",30000858, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4510, 0, 1, 75, 1, "*1.0|/10.0"),
                new PidDataItem("Barometric pressure","Engine_BarometricPressure", "Pressure_KiloPascals",30000859, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 4509, 0, 1, 100, 1, "+28.0|/2.71"),
                new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature", "Temperature_DegreesCelsius",30000861, 1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 16, 241, 0, 5, 6464, 0, 1, 1000, 1, "+-40.0")
            });
    }
}
