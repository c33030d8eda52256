/*
 * Lists four entries for the identifier ford_pcm_iso, all on ISO9141_4_10400BPS_FORD_ISO with the
 * same hex values 0x00, 0x10 and 0xF1. They sit in one static ModuleData that is built at first
 * use.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  public static class module_ford_pcm_iso
  {
    public static ModuleData Data = new ModuleData("Ford PCM", "Ford PCM", "ford_pcm_iso", new List<PidDataItem>()
    {
      new PidDataItem("Barometric pressure","Engine_BarometricPressure","Pressure_KiloPascals",20002404,1,PID_PROTOCOL.ISO9141_4_10400BPS_FORD_ISO,0x00,0x10,0xF1,0x00000000,2,0x172F,0,1,100,1,"*127.0|/256.0"),
      new PidDataItem("Engine RPM","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",20002413,1,PID_PROTOCOL.ISO9141_4_10400BPS_FORD_ISO,0x00,0x10,0xF1,0x00000000,2,0x173A,0,1,50,1,"*8000.0|/256.0"),
      new PidDataItem("Engine Revolutions Per Minute","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",20002414,1,PID_PROTOCOL.ISO9141_4_10400BPS_FORD_ISO,0x00,0x10,0xF1,0x00000000,2,0x1738,0,2,50,1,"*1000.0|/1024.0"),
      new PidDataItem("Fuel Rail Pressure","Engine_FuelPressure","Pressure_KiloPascals",20002432,1,PID_PROTOCOL.ISO9141_4_10400BPS_FORD_ISO,0x00,0x10,0xF1,0x00000000,2,0x168C,0,2,75,1,"*6895.0|/128000.0"),
    });
  }
}
