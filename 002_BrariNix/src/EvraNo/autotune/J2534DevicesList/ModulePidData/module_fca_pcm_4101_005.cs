using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_4101_005 
    {
        /// <summary>
        /// Identifiers skip from 40001699 to 40001702, so they are not contiguous within this
        /// table.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM","fca-pcm-4101-005", new List<PidDataItem>() { 
            new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury",40001695,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,265,0,2,100,1,"*0.059"),
            new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",40001696,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,407,0,2,100,1,"&65535|*1.0|+-64.0"),
            new PidDataItem("Engine Oil Temperature","Engine_OilTemperature","Temperature_DegreesCelsius",40001697,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,1074,0,1,1000,1,"*1.0|+-64.0"),
            new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40001698,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,469,0,2,100,1,"*1.0"),
            new PidDataItem("Fuel Level","Engine_FuelLevel","Percent",40001699,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,1040,0,1,200,1,"*1.0|+-100.0"),
            new PidDataItem("Manifold Air Pressure","Engine_ManifoldPressure","Pressure_KiloPascals",40001702,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,372,0,2,100,1,"*0.2")
         });
    }
}
