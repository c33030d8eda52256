/*
 * Builds the eight-entry reading table for the key "fca-pcm-0163-013". Most entries repeat the
 * 0171_023 values, and this table adds an engine oil pressure reading scaled by "*4.0".
 */
using System.Collections.Generic;

namespace ModulePidData
{
    /// <summary>
    /// Holds only data; callers read Data directly. The class name matches the key string given to
    /// ModuleData.
    /// </summary>
    public static class module_fca_pcm_0163_013
    {
        /// <summary>
        /// Barometric, coolant, speed, fuel, knock and manifold entries use the same twelfth
        /// arguments as the 0171_023 table (368, 407, 469, 1040, 781, 372). Knock retard carries 1
        /// before its scaling string, where that table has 2. Inlet charge pressure uses 2816,
        /// where that table has 0. The ids run from 40001047 to 40001056 and skip 40001052 and
        /// 40001055.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0163-013", new List<PidDataItem>()
        {
           new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40001047, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 368, 0, 2, 100, 1, "*0.059"),
           new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001048, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 407, 0, 2, 100, 1, "&65535|*1.0|+-64.0"),
           new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40001049, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 1067, 0, 1, 100, 1, "*4.0"),
           new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001050, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 469, 0, 2, 100, 1, "*1.0"),
           new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40001051, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 1040, 0, 1, 200, 1, "*1.0|+-100.0"),
           new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40001053, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 781, 0, 1, 100, 1, "*0.5"),
           new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40001054, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 372, 0, 2, 100, 1, "*0.2"),
           new PidDataItem("Inlet Charge Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 40001056, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 8, 2816, 0, 2, 100, 1, "*0.02")
        });

    }

}
