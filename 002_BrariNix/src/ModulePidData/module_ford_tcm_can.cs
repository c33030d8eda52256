/*
 * Holds a one-entry static ModuleData for ford_tcm_can, built once when the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_tcm_can
  {
    public static ModuleData Data = new ModuleData("Ford TCM", "Ford TCM", "ford_tcm_can", new List<PidDataItem>()
    {
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",20002963,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E1,0x7E9,0x00000000,2,0x1674,0,2,1000,2,"*5.0|/72.0|+-256.0"),
    });
  }
}
