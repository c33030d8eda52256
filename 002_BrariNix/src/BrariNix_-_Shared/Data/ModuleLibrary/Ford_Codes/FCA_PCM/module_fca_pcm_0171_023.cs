/*
 * Builds the reading table stored under the key "fca-pcm-0171-023". Each entry pairs a display
 * name and a channel name with a unit, a numeric id, request settings and a scaling string. All
 * seven entries use the same protocol value and the 0x07e0/0x07e8 pair, which matches the standard
 * OBD-on-CAN request and reply identifiers for the first engine controller.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly.
    /// </summary>
    public static class module_fca_pcm_0171_023
    {
        /// <summary>
        /// Data is a public static field, so every reader shares one ModuleData and one list. The
        /// scaling string chains steps with '|', as in "&amp;65535|*1.0|+-64.0"; "*1.0" has a
        /// single step. The fourth-argument ids rise from 40001067 to 40001075 but skip 40001071
        /// and 40001074.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0171-023", new List<PidDataItem>()
        {
           new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001067, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 368, 0, 2, 100, 1, "*0.059"),
           new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001068, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 407, 0, 2, 100, 1, "&65535|*1.0|+-64.0"),
           new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001069, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 469, 0, 2, 100, 1, "*1.0"),
           new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001070, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 1040, 0, 1, 200, 1, "*1.0|+-100.0"),
           new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001072, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 781, 0, 1, 100, 2, "*0.5"),
           new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001073, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 372, 0, 2, 100, 1, "*0.2"),
           new PidDataItem("Inlet Charge Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 40001075, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 0, 0, 2, 100, 1, "*0.02")

        });

    }

}
