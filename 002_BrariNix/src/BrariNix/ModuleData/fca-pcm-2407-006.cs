/*
 * Defines the table for the fca-pcm-2407-006 module as a static ModuleData, built once when the
 * class's static fields are initialized and then read through Data. Its rows mix pressure and
 * temperature units, and three of them share the Transmission_FluidTemperature category.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_2407_006
    {
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2407-006", new List<PidDataItem>()
        {new PidDataItem("Boost Pressure","Engine_ChargePressure","Pressure_KiloPascals",40001688,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,41044,0,0x2,  100,  0x2,"*0.015625|/1.0|+0.0"), 
new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001689,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45074,0,0x2, 1000,  0x1,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Exhaust Gas Temperature 1","Engine_ExhaustGasTemperaure","Temperature_DegreesFahrenheit",40001690,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,41149,0,0x4, 1000,  0x2,"&4294967295|*1.0|/1.0|+0.0"), 
new PidDataItem("Exhaust Gas Temperature 2","Engine_ExhaustGasTemperaure","Temperature_DegreesFahrenheit",40001691,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,41154,0,0x4, 1000,  0x2,"&4294967295|*1.0|/1.0|+0.0"), 
new PidDataItem("Fuel Rail Pressure","Engine_FuelPressure","Pressure_Bar",40001692,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,41063,0,0x4,  100,  0x2,"&4294967295|*0.0078125|/1.0|+0.0"), 
new PidDataItem("Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001693,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45072,0,0x2, 1000,  0x1,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Transmission Sump Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40001694,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,41123,0,0x2, 1000,  0x1,"*0.0078125|/1.0|+0.0")
        });
    }
}
