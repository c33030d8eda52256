/*
 * Holds a two-entry static ModuleData table under ford_pcm_dorrivo_mustang_gt500_5_4, built once
 * when the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_pcm_dorrivo_mustang_gt500_5_4
  {
    public static ModuleData Data = new ModuleData("Ford PCM - Dorrivo Gauge Pack", "Ford PCM - Dorrivo Gauge Pack", "ford_pcm_dorrivo_mustang_gt500_5_4", new List<PidDataItem>()
    {
      new PidDataItem("Boost/Vac Pressure","Engine_BoostVacuum","Pressure_PoundsPerSquareInch",20003269,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x00,0x154,0xFFFFFFFF,3,0x00,0,2,50,1,"+-300.0|/10.0"),
      new PidDataItem("Intake Air Temperature 2","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20003270,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x3CA,0,1,100,1,"+40.0")
    });
  }
}
