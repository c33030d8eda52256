/*
 * Builds, once on first use of the class, a static ModuleData table of eight Ford readings. Each
 * row passes the plain integer 2 where the other tables pass a PID_PROTOCOL value, followed by 0,
 * 16 and 241 as the next settings.
 */
using System.Collections.Generic;

namespace ModulePidData
{

    public static class module_ford_pcm_eecv
    {
        /// <summary>
        /// Taken left to right, '*10.0|/9.0|+-16.0' maps a raw 90 to 900, then 100, then 84.
        /// '*625.0|/9000.0|+18.0' maps 900 to 62.5 and then to 80.5, because its offset is
        /// positive. Both transmission rows read twelfth argument 5748 through different chains.
        /// </summary>
        public static ModuleData Data = new ModuleData("Ford PCM", "Ford PCM", "ford_pcm_eecv", new List<PidDataItem>() 
        { 
            new PidDataItem("Engine Oil Temperature", "Engine_OilTemperature", "Temperature_DegreesCelsius", 20000819, 1, 2, 0, 16, 241, 0, 2, 5807, 0, 2, 1000, 1, "*1.0|/1.0"), 
            new PidDataItem("Engine Revolutions Per Minute", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 20000821, 1, 2, 0, 16, 241, 0, 2, 4453, 0, 2, 50, 1, "*1.0|/4.0"), 
            new PidDataItem("Engine coolant temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 20000822, 1, 2, 0, 16, 241, 0, 2, 4409, 0, 1, 1000, 2, "*10.0|/9.0|+-16.0"), 
            new PidDataItem("Fuel Pressure", "Engine_FuelPressure", "Pressure_KiloPascals", 20000860, 1, 2, 0, 16, 241, 0, 2, 16, 0, 1, 75, 1, "*3.0"), 
            new PidDataItem("Injector Control Pressure", "Engine_FuelPressure", "Pressure_KiloPascals", 20000947, 1, 2, 0, 16, 241, 0, 2, 5190, 0, 2, 75, 1, "*1000.0|/256.0"), 
            new PidDataItem("Intake Air Temperature 2", "Engine_IntakeAirTemperature", "Voltage_Volts", 20000952, 1, 2, 0, 16, 241, 0, 2, 5799, 0, 2, 100, 1, "*10.0|/130944.0"), 
            new PidDataItem("Transmission Fluid Temperature 1", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 20001098, 1, 2, 0, 16, 241, 0, 2, 5748, 0, 2, 1000, 2, "*625.0|/9000.0|+18.0"), 
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 20001099, 1, 2, 0, 16, 241, 0, 2, 5748, 0, 2, 1000, 2, "+-256.0|*5.0|/72.0") 
        });
    }
}
