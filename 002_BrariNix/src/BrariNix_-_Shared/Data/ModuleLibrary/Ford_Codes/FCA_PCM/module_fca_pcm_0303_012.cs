/*
 * Declares the two-entry table for key "fca-pcm-0303-012".
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_0303_012
    {
        /// <summary>
        /// Apart from ids 40001107 and 40001108, the rows are identical to those under
        /// fca-pcm-0301-018, including the four-step Fahrenheit conversion for exhaust temperature.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-0303-012", new List<PidDataItem>()
        {
           new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_HectoPascals", 40001107, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 3, 16, 2, 100, 1, "*1.0|/1.0"),
           new PidDataItem("Exhaust Gas Temp", "Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001108, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64, 0x07e0, 0x07e8, 0, 9, 204, 18, 2, 100, 1, "*0.1|+-273.14|*1.8|+32")

        });

    }

}
