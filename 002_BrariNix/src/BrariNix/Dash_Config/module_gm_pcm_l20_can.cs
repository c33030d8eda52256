/*
 * Provides the static ModuleData for gm-pcm-l20-can: four entries on
 * ISO15765_500KBPS_J1962_P6_P14, each with 0x00, 0x7E0 and 0x7E8. The table is built once at first
 * use.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_gm_pcm_l20_can
  {
    public static ModuleData Data = new ModuleData("GM PCM", "GM PCM","gm-pcm-l20-can", new List<PidDataItem>()
    {
      new PidDataItem("Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",30000019,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x7E0,0x7E8,0x00000000,4,0x1470,0,1,100,1,"*4.0"),
      new PidDataItem("Engine Oil Temperature","Engine_OilTemperature","Temperature_DegreesCelsius",30000020,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x7E0,0x7E8,0x00000000,4,0x1154,0,1,1000,1,"+-40.0"),
      new PidDataItem("Supercharger Inlet Pressure","Engine_ChargePressure","Pressure_KiloPascals",30000776,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x7E0,0x7E8,0x00000000,4,0x2002,0,1,100,1,"*1.0"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",30000022,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x7E0,0x7E8,0x00000000,4,0x1940,0,1,1000,1,"+-40.0"),
    });
  }
}
