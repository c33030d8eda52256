/*
 * Builds a static ModuleData with four PidDataItem entries for the identifier
 * ford_pcm_dorrivo_mustang_5_2, created once by the field initializer.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_pcm_dorrivo_mustang_5_2
  {
    /// <summary>
    /// The two display strings passed first are identical, and the f150 and gt500 tables pass the
    /// same pair. Only the third string tells these three tables apart, so it must stay distinct.
    /// </summary>
    public static ModuleData Data = new ModuleData("Ford PCM - Dorrivo Gauge Pack", "Ford PCM - Dorrivo Gauge Pack", "ford_pcm_dorrivo_mustang_5_2", new List<PidDataItem>()
    {
      new PidDataItem("Boost/Vac Pressure","Engine_BoostVacuum","Pressure_Bar",20003265,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x00,0x43E,0xFFFFFFFF,3,0x00,5,2,50,1,"+-16544.0|/7640.0"),
      new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",20003266,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x415,0,2,100,1,"*1.0"),
      new PidDataItem("Engine Oil Temperature","Engine_OilTemperature","Temperature_DegreesCelsius",20003267,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x00,0x156,0xFFFFFFFF,3,0x00,1,1,100,1,"+-60.0"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",20003268,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x1E1C,0,2,100,1,"/16.0")
    });
  }
}
