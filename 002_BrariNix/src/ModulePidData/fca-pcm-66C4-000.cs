/*
 * Builds the ModuleData for "fca-pcm-66C4-000" in a static field initializer with four PidDataItem
 * entries. These are a subset of module_fca_pcm_66C3_000's entries, with matching arguments apart
 * from the fourth.
 */
using System.Collections.Generic;
using EvraNo;

namespace ModulePidData
{
    /// <summary>
    /// Only member is Data. The class name is the identifier with dashes written as underscores.
    /// </summary>
    public static class module_fca_pcm_66C4_000
    {
        /// <summary>
        /// The fourth arguments here run from 0x02625E04 to 0x02625E07 without gaps, unlike the
        /// eight-entry lists. This list has no oil temperature, coolant, fuel or transmission
        /// entries.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM" ,"fca-pcm-66C4-000", new List<PidDataItem> { 
          new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_KiloPascals",0x02625E04,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000109,0x00000000,0x00000002,0x00000064,0x00000001,"*5.0"),
new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",0x02625E05,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x0000022A,0x00000000,0x00000001,0x00000064,0x00000001,"*10.0"),
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",0x02625E06,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x000001D5,0x00000000,0x00000002,0x00000064,0x00000001,"*1.0"),
new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals",0x02625E07,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00000174,0x00000000,0x00000002,0x00000064,0x00000002,"*0.2")
        });

    }
}
