/*
 * Defines the ModuleData for "fca-pcm-6800-003": five PidDataItem entries created by a static
 * field initializer. The fifth through eleventh arguments match the 66C classes, but the twelfth
 * arguments all fall between 0x1000 and 0x1FFF, the trailing strings are its own, and the fourth
 * arguments start at 0x026260C5.
 */
using System.Collections.Generic;
using EvraNo;

namespace ModulePidData
{
    /// <summary>
    /// Holds only Data, named after the identifier with underscores for dashes.
    /// </summary>
    public static class module_fca_pcm_6800_003
    {
        /// <summary>
        /// The fourth arguments run from 0x026260C5 to 0x026260CA, with 0x026260C9 absent. Coolant
        /// here uses "*1.0|+-40.0" with no &amp; token. Engine Speed's trailing string "*0.25"
        /// differs from the "*1.0" used in every other class, and both pressure entries use the
        /// unit string Pressure_Millibar.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM" ,"fca-pcm-6800-003", new List<PidDataItem> { 
          new PidDataItem("Actual Boost Pressure","Engine_ChargePressure","Pressure_PoundsPerSquareInch",0x026260C5,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00001827,0x00000000,0x00000002,0x00000064,0x00000001,"*0.0145"),
new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_Millibar",0x026260C6,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00001956,0x00000000,0x00000002,0x00000064,0x00000001,"*1.0"),
new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",0x026260C7,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00001003,0x00000000,0x00000002,0x00000064,0x00000001,"*1.0|+-40.0"),
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",0x026260C8,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00001000,0x00000000,0x00000002,0x00000064,0x00000001,"*0.25"),
new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_Millibar",0x026260CA,0x00000001,
          PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x00000040,0x000007E0,0x000007E8,0x00000000,
          0x00000008,0x00001937,0x00000000,0x00000002,0x00000064,0x00000002,"*1.0")
        });

    }
}
