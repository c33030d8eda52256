/*
 * Defines the static ModuleData for ford_pcm_scp_hi with seven entries. Every entry is sent with
 * PID_PROTOCOL.GMLAN_83K4BPS and the hex values 0x00, 0x10 and 0xF1, and the table is built once
 * by its field initializer.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_pcm_scp_hi
  {
    public static ModuleData Data = new ModuleData("Ford PCM", "Ford PCM", "ford_pcm_scp_hi", new List<PidDataItem>()
    {
      new PidDataItem("Barometric pressure","Engine_BarometricPressure","Pressure_KiloPascals",20002519,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x1127,0,1,100,1,"*1000.0|/2362.0"),
      new PidDataItem("Engine Revolutions Per Minute","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",20002562,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x1165,0,2,50,1,"*1.0|/4.0"),
      new PidDataItem("Engine coolant temperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",20002564,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x114D,0,2,1000,1,"*15625.0|/1000000.0"),
      new PidDataItem("Fuel Pressure","Engine_FuelPressure","Pressure_KiloPascals",20002592,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x0010,0,1,75,1,"*3.0|/1.0"),
      new PidDataItem("Fuel Rail Pressure","Engine_FuelPressure","Pressure_KiloPascals",20002595,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x168C,0,2,75,1,"*6895.0|/128000.0"),
      new PidDataItem("Manifold absolute pressure sensor","Engine_ManifoldPressure","Pressure_KiloPascals",20002674,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x1440,0,2,100,1,"*1.0|/4.0"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",20002758,1,PID_PROTOCOL.GMLAN_83K4BPS,0x00,0x10,0xF1,0x00000000,2,0x11BD,0,2,1000,1,"*1.0|/1.0"),
    });
  }
}
