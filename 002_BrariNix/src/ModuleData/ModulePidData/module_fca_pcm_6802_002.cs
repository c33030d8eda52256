/*
 * Declares a fixed table of five engine readings for the module tagged "fca-pcm-6802-002"; a
 * static field initializer builds it before Data is first read, and no other code runs here.
 */
using System.Collections.Generic;

namespace ModulePidData
{
    public static class module_fca_pcm_6802_002
    {
        /// <summary>
        /// Each string ends "/1.0|+0.0", and dividing by 1.0 then adding 0.0 changes no value, so
        /// only the multiplier scales: "*0.1" turns 1234 into 123.4. Oil temperature passes 1000u,
        /// 2u just before the string and exhaust temperature passes 100u, 2u, where the other three
        /// rows pass 100u, 1u.
        /// </summary>
        public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-6802-002", new List<PidDataItem> {
            new PidDataItem("Actual Boost Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 40001739u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6183u, 0u, 2u, 100u, 1u, "*0.1|/1.0|+0.0"),
            new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_Millibar", 40001740u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6486u, 0u, 2u, 100u, 1u, "*1.0|/1.0|+0.0"),
            new PidDataItem("Engine Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001741u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6479u, 0u, 2u, 1000u, 2u, "*1.0|/1.0|+0.0"),
            new PidDataItem("Exhaust Gas Temperature", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius", 40001742u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6330u, 0u, 2u, 100u, 2u, "*1.0|/1.0|+0.0"),
            new PidDataItem("MAP Vacuum", "Engine_ManifoldPressure", "Pressure_Millibar", 40001743u, 1u, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 64u, 2016u, 2024u, 0u, 8u, 6455u, 0u, 2u, 100u, 1u, "*1.0|/1.0|+0.0")
        });
    }
}
