/*
 * Holds one static ModuleData for the key "gm-pcm-ly7-can", created by the field initializer on
 * first use, with three PidDataItem rows on the same ISO15765 protocol constant.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_ly7_can
    {

        public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-pcm-ly7-can", new List<PidDataItem>(){
            new PidDataItem("Baro", "Engine_BarometricPressure","Pressure_KiloPascals", 30000476, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4509, 0, 1, 100, 1, "+28.0|/2.71"),
            new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature","Temperature_DegreesCelsius", 30000477, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 4436, 0, 1, 1000, 1, "+-40.0"),
            new PidDataItem("Oil Pressure", "Engine_OilPressure","Pressure_KiloPascals", 30000479, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 2016, 2024, 0, 4, 5232, 0, 1, 100, 1, "*4.0"),
        });
    }
}
