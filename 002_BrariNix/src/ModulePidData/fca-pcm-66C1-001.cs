/*
 * Defines the ModuleData for "fca-pcm-66C1-001": two name strings, that identifier, and eight
 * PidDataItem entries. The static field initializer builds them once for the type, and readers
 * reach them through Data in the written order.
 */
using System.Collections.Generic;
using EvraNo;

namespace ModulePidData
{
    /// <summary>
    /// Static holder with the lone Data field. The class name mirrors the identifier, with
    /// underscores for dashes.
    /// </summary>
    public static class module_fca_pcm_66C1_001
    {
        /// <summary>
        /// Arguments match module_fca_pcm_66C0_003 entry for entry, except the fourth, which runs
        /// from 0x02625DE3 to 0x02625DED. No other entry in these classes uses one of those values.
        /// The sixteenth argument is 0x00000002 for the oil temperature, manifold pressure and
        /// transmission entries and 0x00000001 for the rest. The fifteenth argument is 0x000003E8
        /// only for the two Fahrenheit entries and 0x000000C8 only for Fuel Remaining.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM" ,"fca-pcm-66C1-001", new List<PidDataItem> { 
          new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_KiloPascals",0x02625DE3,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000109,0x00000000,0x00000002,0x00000064,0x00000001,"*5.0"),
new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit",0x02625DE4,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000B012,0x00000000,0x00000002,0x000003E8,0x00000002,"*0.0156|/1.0|+0.0"),
new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",0x02625DE5,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000197,0x00000000,0x00000002,0x00000064,0x00000001,"&65535|*1.0|+-64.0"),
new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",0x02625DE6,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000022A,0x00000000,0x00000001,0x00000064,0x00000001,"*10.0"),
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",0x02625DE7,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x000001D5,0x00000000,0x00000002,0x00000064,0x00000001,"*1.0"),
new PidDataItem("Fuel Remaining","Engine_FuelLevel","Percent",0x02625DE8,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000227,0x00000000,0x00000002,0x000000C8,0x00000001,"*1.0|+-100.0"),
new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals",0x02625DEB,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000174,0x00000000,0x00000002,0x00000064,0x00000002,"*0.2"),
new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",0x02625DED,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000B011,0x00000000,0x00000002,0x000003E8,0x00000002,"*0.0156|/1.0|+0.0")
        });

    }
}
