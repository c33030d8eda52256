/*
 * Defines the five-entry ModuleData for identifier fca-pcm-2404-000 as a static field. The field
 * initializer creates it before first access, and every caller shares the same instance.
 */
using System.Collections.Generic;

namespace ModulePidData
{
	public static class module_fca_pcm_2404_000
	{
		/// <summary>
		/// The ids skip 40001653. Its entry values match module_fca_pcm_2403_002 exactly, including
		/// the 2 after 0x3e8 in Calculated Oil Temp. Only the ids and the identifier string
		/// separate the two tables.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2404-000", new List<PidDataItem>()
		{
			new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40001649U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb012U, 0x0U, 0x2, 0x3e8U, 2, "*0.0156"),
			new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40001650U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa054U, 0x0U, 0x2, 0x64U, 2, "*0.015625"),
			new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40001651U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa047U, 0x0U, 0x2, 0x64U, 1, "*0.0078125"),
			new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40001652U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xa055U, 0x0U, 0x4, 0x64U, 2, "&4294967295|*0.125"),
			new PidDataItem("Trans Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40001654U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb010U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156")
		});
	}
}
