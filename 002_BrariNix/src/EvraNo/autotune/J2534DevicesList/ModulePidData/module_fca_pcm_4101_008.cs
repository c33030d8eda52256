/*
 * Defines a further PCM variant's table as a static ModuleData, built once on first use. Many
 * numbers match the 4101_005 table, such as 407, 469, 1040 and 372, while the identifiers, some
 * names and the Engine Oil Pressure row differ.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_4101_008 
    {
        /// <summary>
        /// The Manifold Air Pressure row is named Engine_BoostVacuum here and has 2 rather than 1
        /// as its second-to-last number, unlike the matching row in the 4101_005 table.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM","fca-pcm-4101-008", new List<PidDataItem>() { 
            new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury",40001704,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,368,0,2,100,1,"*0.059"),
            new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",40001705,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,407,0,2,100,1,"&65535|*1.0|+-64.0"),
            new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",40001706,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,554,0,1,100,1,"*10.0"),
            new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40001707,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,469,0,2,100,1,"*1.0"),
            new PidDataItem("Fuel Remaining","Engine_FuelLevel","Percent",40001708,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,1040,0,1,200,1,"*1.0|+-100.0"),
            new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals",40001711,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,372,0,2,100,2,"*0.2")
         });
    }
}
