/*
 * Lists three pressure signals for one more PCM variant as a static ModuleData, created once when
 * the class is first used.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_4101_009 
    {
        /// <summary>
        /// Barometric Pressure here uses kilopascals with *5.0, whereas the 4101_005 table reads
        /// the same number 265 in inches of mercury with *0.059.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM","FCA PCM","fca-pcm-4101-009", new List<PidDataItem>() { 
            new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_KiloPascals",40001714,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,265,0,2,100,1,"*5.0"),
            new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",40001715,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,1067,0,1,100,1,"*10.0"),
            new PidDataItem("Manifold Air Pressure","Engine_ManifoldPressure","Pressure_KiloPascals",40001716,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,64,2016,2024,0,8,372,0,2,100,1,"*0.2")
         });
    }
}
