/*
 * Declares the ten-entry ModuleData for identifier fca-pcm-23B4-010. All entries use the same
 * PID_PROTOCOL value and the same 0x40, 0x7e0, 0x7e8 triple. A static field initializer creates
 * the object graph, and the single public field exposes it. Every reader therefore shares one list
 * instance, and a change made through it is seen by all.
 */
using System.Collections.Generic;

namespace ModulePidData
{
	/// <summary>
	/// Holds only the Data field. There is no method here, so nothing checks the entries.
	/// </summary>
	public static class module_fca_pcm_23B4_010
	{
		/// <summary>
		/// The ids run from 40000278 to 40000289, with 40000285 and 40000288 absent. Conversion
		/// strings come in a short form such as '*0.059' and a padded form such as
		/// '*0.0156|/1.0|+0.0'. Coolant adds a leading '&amp;65535' (2^16 − 1) and '+-64.0', and
		/// Fuel Remaining ends in '+-100.0'. Transmission_FluidTemperature is used twice, by the
		/// calculated entry and the thermistor entry. The entries match module_fca_pcm_23B4_014
		/// except for ids and the identifier string, so an edit here leaves the two out of step
		/// unless it is repeated there.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-23B4-010", new List<PidDataItem>()
		{
			new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40000278U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x109U, 0x0U, 0x2, 0x64U, 1, "*0.059"),
			new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40000279U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb012U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Calculated Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000280U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb010U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Engine_CoolantTemperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius", 40000281U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x197U, 0x0U, 0x2, 0x64U, 1, "&65535|*1.0|+-64.0"),
			new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40000282U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x22aU, 0x0U, 0x1, 0x64U, 1, "*4.0"),
			new PidDataItem("Engine Speed", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 40000283U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x1d5U, 0x0U, 0x2, 0x64U, 1, "*1.0"),
			new PidDataItem("Fuel Remaining", "Engine_FuelLevel", "Percent", 40000284U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x227U, 0x0U, 0x2, 0xc8U, 1, "*1.0|+-100.0"),
			new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40000286U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x1aeU, 0x0U, 0x1, 0x4bU, 1, "*0.5"),
			new PidDataItem("Manifold Air Pressure", "Engine_BoostVacuum", "Pressure_KiloPascals", 40000287U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x108U, 0x0U, 0x2, 0x64U, 2, "*0.2"),
			new PidDataItem("Thermistor Measured Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000289U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb011U, 0x0U, 0x2, 0x3e8U, 1, "*0.0156|/1.0|+0.0")
		});
	}
}
