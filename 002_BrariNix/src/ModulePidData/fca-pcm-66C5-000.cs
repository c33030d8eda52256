/*
 * Creates the ModuleData for "fca-pcm-66C5-000" with seven PidDataItem entries, through a static
 * field initializer that builds them once before Data is first read. The list has no transmission
 * entry, and three of its entries carry different values from the eight-entry lists above.
 */
using System.Collections.Generic;
using EvraNo;

namespace ModulePidData
{
    /// <summary>
    /// Holds the Data field alone. The class name echoes the identifier, with dashes swapped for
    /// underscores.
    /// </summary>
    public static class module_fca_pcm_66C5_000
    {
        /// <summary>
        /// Barometric Pressure here uses the unit string Pressure_InchesOfMercury, twelfth argument
        /// 0x00000170 and trailing string "*0.059", where the other lists use 0x00000109 and
        /// "*5.0". The oil temperature entry is in Celsius, with twelfth argument 0x0000194F and
        /// "*1.0". Fuel Remaining keeps its trailing string but uses 0x00009BA2. The fourth
        /// arguments run from 0x02625E08 to 0x02625E10, skipping 0x02625E0E and 0x02625E0F.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM" ,"fca-pcm-66C5-000", new List<PidDataItem> { 
          new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury",0x02625E08,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000170,0x00000000,0x00000002,0x00000064,0x00000001,"*0.059"),
new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",0x02625E09,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000197,0x00000000,0x00000002,0x00000064,0x00000001,"&65535|*1.0|+-64.0"),
new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",0x02625E0A,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000022A,0x00000000,0x00000001,0x00000064,0x00000001,"*10.0"),
new PidDataItem("Engine Oil Temperature","Engine_OilTemperature","Temperature_DegreesCelsius",0x02625E0B,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000194F,0x00000000,0x00000002,0x000003E8,0x00000002,"*1.0"),
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",0x02625E0C,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x000001D5,0x00000000,0x00000002,0x00000064,0x00000001,"*1.0"),
new PidDataItem("Fuel Remaining","Engine_FuelLevel","Percent",0x02625E0D,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00009BA2,0x00000000,0x00000002,0x000000C8,0x00000001,"*1.0|+-100.0"),
new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals",0x02625E10,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000174,0x00000000,0x00000002,0x00000064,0x00000002,"*0.2")
        });

    }
}
