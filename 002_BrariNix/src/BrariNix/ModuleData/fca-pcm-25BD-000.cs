/*
 * Lists the rows for the fca-pcm-25BD-000 module in one static ModuleData. Unlike the other
 * tables, several rows carry small numeric codes and a single multiplier step, and one row reports
 * Celsius where the other temperatures here are in Fahrenheit.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_25BD_000
    {
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-25BD-000", new List<PidDataItem>()
        {new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury",40000338,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    265,0, 0x2,  100,0x1,"*0.059"), 
new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit",40000339,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45074,0,0x2, 1000,0x1,"*0.0156"), 
new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40000340,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45072,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0"), 
new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius",40000341,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    407,0, 0x2,  100,0x1,"&65535|*1.0|+-64.0"), 
new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals",40000342,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    554,0, 0x1,  100,0x1,"*4.0"), 
new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",40000343,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    469,0, 0x2,  100,0x1,"*1.0"), 
new PidDataItem("Fuel Remaining","Engine_FuelLevel","Percent",40000344,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    551,0, 0x2,  200,0x1,"*1.0|+-100.0"), 
new PidDataItem("Knock Retard","Engine_KnockRetard","Angle_Degrees",40000346,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,430,0, 0x1,   75,0x1,"*0.5"), 
new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals",40000347,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,    264,0, 0x2,  100,0x2,"*0.2"), 
new PidDataItem("Thermistor Measured Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit",40000349,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,2016,2024,0,8,45073,0,0x2, 1000,0x1,"*0.0156|/1.0|+0.0")
        });
    }
}
