/*
 * Holds one static ModuleData for the key "gm-pcm-ly2-can", built by the field initializer the
 * first time the class is used, with three PidDataItem rows that share one protocol constant.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_ly2_can
    {

        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-ly2-can", new List<PidDataItem>(){
            new PidDataItem("Air Fuel Ratio", "Engine_ActualAirFuelRatio","Ratio_ToOne", 30000835, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4510, 0, 1, 75, 1, "*1.0|/10.0"),
            new PidDataItem("Engine Oil Pressure", "Engine_OilPressure","Pressure_KiloPascals", 30000836, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
            new PidDataItem("Engine Oil Temperature Calculated", "Engine_OilTemperature","Temperature_DegreesCelsius", 30000837, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
        });
    }
}
