/*
 * Builds one static table of three entries under the identifier ford_pcm_dorrivo_f150_3_5; the
 * field initializer creates the ModuleData and its PidDataItem list once, when the class is first
 * used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_pcm_dorrivo_f150_3_5
  {
    public static ModuleData Data = new ModuleData("Ford PCM - Dorrivo Gauge Pack", "Ford PCM - Dorrivo Gauge Pack", "ford_pcm_dorrivo_f150_3_5", new List<PidDataItem>()
    {
      new PidDataItem("Boost/Vac Pressure","Engine_BoostVacuum","Pressure_Bar",20003256,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00,0x00,0x43E,0xFFFFFFFF,3,0x00,5,2,50,1,"+-16544.0|/7640.0"),
      new PidDataItem("Intake Air Temperature 2","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20003257,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x3CA,0,1,100,1,"+40.0"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",20003258,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x1E1C,0,2,100,1,"/16.0")
    });
  }
}
