/*
 * Declares the static ModuleData for gm-pcm-l21-j1850vpw, with four entries on
 * J1850VPW_10400BPS_J1962_P2. Each entry passes 0x10, 0xF1, 0x000000 and then 5, and the table is
 * built once at first use.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_gm_pcm_l21_j1850vpw
  {
    public static ModuleData Data = new ModuleData("GM PCM", "GM PCM","gm-pcm-l21-j1850vpw", new List<PidDataItem>()
    {
      new PidDataItem("Air Fuel Ratio","Engine_ActualAirFuelRatio","Ratio_ToOne",30000853,1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2,0x00,0x10,0xF1,0x000000,5,0x119E,0,1,75,1,"*1.0|/10.0"),
      new PidDataItem("Barometric pressure","Engine_BarometricPressure","Pressure_KiloPascals",30000854,1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2,0x00,0x10,0xF1,0x000000,5,0x119D,0,1,100,1,"+28.0|/2.71"),
      new PidDataItem("Manifold Absolute Pressure","Engine_ManifoldPressure","Pressure_KiloPascals",30000856,1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2,0x00,0x10,0xF1,0x000000,5,0x1142,0,1,100,1,"+28.0|/2.71"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",30000857,1,PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2,0x00,0x10,0xF1,0x000000,5,0x1940,0,1,1000,1,"+-40.0")
    });
  }
}
