/*
 * Builds, once on first use of the class, a static ModuleData table of twenty Ford engine and
 * transmission readings, all on ISO15765_500KBPS_J1962_P6_P14. Rows share the same leading
 * settings and differ in the fourth, twelfth and fourteenth arguments and in the '|'-separated
 * scaling chain at the end. Several rows share a category key such as Engine_ExhaustGasTemperaure.
 * The names Fuel Pressure and Transmission Fluid Temperature each appear on two rows with
 * different settings.
 */
using System.Collections.Generic;

namespace ModulePidData
{

    /// <summary>
    /// The two Lambda rows differ in unit key, Ratio_ToOne against Counts, and in chain. Bank 2
    /// only divides by 32768, so a raw 32768 gives 1.0 rather than the 14.64 of Bank 1. The coolant
    /// chain '*15625.0|/1000000.0' equals dividing by 64, so 6400 gives 100.
    /// </summary>
    public static class module_ford_pcm_can
    {
        /// <summary>
        /// Taken left to right, '&amp;' masks, '*' and '/' scale, and '+' adds a signed offset. For
        /// example, '*1.0|/10.0|+-400.0' maps a raw 5000 to 500 and then 100.
        /// '&amp;65535|*1464.0|/3276800.0' keeps the low 16 bits, so a raw 32768 gives 14.64.
        /// '+-256.0|*5.0|/72.0' shifts first, so 400 becomes 144, then 720, then 10. The two Fuel
        /// Pressure rows share twelfth argument 16 but differ in the fourteenth argument and in
        /// chain, '*3.0|/1.0' against '*1.0|/100.0'.
        /// </summary>
        public static ModuleData Data = new ModuleData("Ford PCM", "Ford PCM", "ford_pcm_can", new List<PidDataItem>() 
        { 
            new PidDataItem("(EGR) Temperature A", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 20000010, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4447, 0, 2, 100, 1, "*1.0|/10.0|+-400.0"), 
            new PidDataItem("(EGR) Temperature B", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 20000011, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4449, 0, 2, 100, 1, "*1.0|/10.0|+-400.0"), 
            new PidDataItem("A/F (Fuel Ratio)", "Engine_ActualAirFuelRatio", "Ratio_ToOne", 20000055, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4384, 0, 2, 75, 1, "*1.0|/100.0"), 
            new PidDataItem("Barometric pressure", "Engine_BarometricPressure", "Pressure_KiloPascals", 20000092, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4391, 0, 1, 100, 1, "*3387.0|/8000.0"), 
            new PidDataItem("Commanded Equivalence Ratio (Air to Fuel Mixture) Bank 1", "Engine_CommandedLambda", "Ratio_ToOne", 20000114, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 68, 0, 2, 75, 1, "*1464.0|/3276800.0"), 
            new PidDataItem("Engine Revolutions Per Minute", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 20000179, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4453, 0, 2, 50, 1, "*1.0|/4.0"), 
            new PidDataItem("Engine coolant temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 20000184, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4429, 0, 2, 1000, 1, "*15625.0|/1000000.0"), 
            new PidDataItem("Equivalence Ratio (Lambda) (Bank 1, Sensor 1)", "Engine_ActualLambda", "Ratio_ToOne", 20000186, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 52, 0, 2, 75, 1, "&65535|*1464.0|/3276800.0"), 
            new PidDataItem("Equivalence Ratio (Lambda) (Bank 2, Sensor 1)", "Engine_ActualLambda", "Counts", 20000188, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 56, 0, 2, 75, 1, "&65535|*1.0|/32768.0"), 
            new PidDataItem("Exhaust Gas Temperature 11", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 20000211, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 2449, 0, 2, 100, 1, "*1.0|/1.0|+-40.0"), 
            new PidDataItem("Exhaust Gas Temperature 12", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 20000212, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 2450, 0, 2, 100, 1, "*1.0|/1.0|+-40.0"), 
            new PidDataItem("Exhaust Gas Temperature 13", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 20000213, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4465, 0, 2, 100, 1, "*1.0|/1.0|+-40.0"), 
            new PidDataItem("Fuel Pressure", "Engine_FuelPressure", "Pressure_KiloPascals", 20000233, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 16, 0, 1, 75, 1, "*3.0|/1.0"), 
            new PidDataItem("Fuel Pressure", "Engine_FuelPressure", "Pressure_KiloPascals", 20000234, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 16, 0, 2, 75, 1, "*1.0|/100.0"), 
            new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_KiloPascals", 20000242, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 5772, 0, 2, 75, 1, "*6895.0|/128000.0"), 
            new PidDataItem("Injector Control Pressure Desired", "Engine_FuelPressure", "Pressure_KiloPascals", 20000352, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 2513, 0, 2, 75, 1, "*1000.0|/256.0"), 
            new PidDataItem("Intake Air Temperature 2", "Engine_IntakeAirTemperature", "Temperature_DegreesCelsius", 20000361, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 5800, 0, 2, 100, 2, "*1.0|/1.0"), 
            new PidDataItem("Supercharger Inlet Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 20000552, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4414, 0, 1, 100, 1, "*1.0|/1.0"), 
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 20000595, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 5748, 0, 2, 1000, 2, "+-256.0|*5.0|/72.0"), 
            new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 20000596, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 2016, 2024, 0, 2, 4541, 0, 2, 1000, 1, "*1.0|/1.0") 
        });
    }
}
