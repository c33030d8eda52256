/*
 * Builds the seven-entry ModuleData for identifier fca-pcm-2403-017 once, through the static Data
 * field's initializer. The labels, categories, hex arguments and conversion strings repeat
 * module_fca_pcm_2402_012 entry for entry; only the ids and the identifier string change.
 */
using System.Collections.Generic;

namespace ModulePidData
{
	public static class module_fca_pcm_2403_017
	{
		/// <summary>
		/// The ids 40001642 to 40001648 are contiguous. Exhaust Gas Temperature 1 and 2 and Fuel
		/// Rail Pressure are the only entries with 0x4 and a leading '&amp;4294967295' (2^32 − 1)
		/// step. Boost Pressure is the only entry under Engine_ChargePressure, and three entries
		/// fall under Transmission_FluidTemperature.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2403-017", new List<PidDataItem>()
		{
			new PidDataItem("Boost Pressure", "Engine_ChargePressure", "Pressure_KiloPascals", 40001642U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa054U, 0x0U, 0x2, 0x64U, 2, "*0.015625|/1.0|+0.0"),
			new PidDataItem("Calculated Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001643U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb012U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Exhaust Gas Temperature 1", "Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001644U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa0bdU, 0x0U, 0x4, 0x3e8U, 2, "&4294967295|*1.0|/1.0|+0.0"),
			new PidDataItem("Exhaust Gas Temperature 2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesFahrenheit", 40001645U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa0c2U, 0x0U, 0x4, 0x3e8U, 2, "&4294967295|*1.0|/1.0|+0.0"),
			new PidDataItem("Fuel Rail Pressure", "Engine_FuelPressure", "Pressure_Bar", 40001646U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa067U, 0x0U, 0x4, 0x64U, 2, "&4294967295|*0.0078125|/1.0|+0.0"),
			new PidDataItem("Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001647U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb010U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Transmission Sump Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001648U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa0a3U, 0x0U, 0x2, 0x3e8U, 1, "*0.0078125|/1.0|+0.0")
		});
	}
}
