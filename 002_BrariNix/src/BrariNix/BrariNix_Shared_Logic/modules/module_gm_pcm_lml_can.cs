/*
 * Defines a fixed table of nine PID definitions for a module labelled GM PCM under the key
 * "gm-pcm-lml-can", all using the same ISO 15765 500 kbps protocol. Because the table sits in a
 * static field, it is built once, the first time the class is used, and every reader of Data then
 * shares it.
 */
using System;
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_gm_pcm_lml_can
    {
        /// <summary>
        /// Each entry has a name, a category, a unit, a distinct 30000xxx number and, last, a
        /// conversion string made of steps joined by "|".
        /// </summary>
        public static ModuleData Data = new ModuleData("GM PCM","GM PCM", "gm-pcm-lml-can", new List<PidDataItem>
        {
            new PidDataItem("Oil Pressure","Engine_OilPressure", "Pressure_KiloPascals",(UInt32)30000777, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 5232,0,1,100,1, @"*4.0"),
            new PidDataItem("Engine Oil Temperature","Engine_OilTemperature", "Temperature_DegreesCelsius",(UInt32)30000778, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 4436,0,1,1000,1, @"+-40.0"),
            new PidDataItem("Exhaust Gas Temperature 1","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000779, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 12346,0,2,100,1, @"*0.10000000149|+-40.0"),
            new PidDataItem("Exhaust Gas Temperature 2","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000780, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 12347,0,2,100,1, @"*0.10000000149|+-40.0"),
            new PidDataItem("Exhaust Gas Temperature 3","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000781, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 12457,0,2,100,1, @"*0.10000000149|+-40.0"),
            new PidDataItem("Exhaust Gas Temperature 4","Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",(UInt32)30000782, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 12458,0,2,100,1, @"*0.10000000149|+-40.0"),
            new PidDataItem("Intake Manifold Boost Pressure","Engine_BoostVacuum", "Pressure_KiloPascals",(UInt32)30000783, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 8331,0,2,100,2, @"*0.03125"),
            new PidDataItem("Manifold Absolute Pressure","Engine_ManifoldPressure", "Pressure_KiloPascals",(UInt32)30000784, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 8330,0,2,100,1, @"*0.03125"),
            new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature", "Temperature_DegreesCelsius",(UInt32)30001530, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0,2016,2024, 0, 4, 6464,0,1,1000,1, @"+-40.0"),
        });
    }
}
