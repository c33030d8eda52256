/*
 * Holds one fixed table of seven PID entries for a module labelled FCA PCM, built by the static
 * field initializer and read through the public Data field. Every entry passes the same protocol
 * value and the same run of hex arguments after it (0x40, 0x7e0, 0x7e8, 0x0, 0x8). The entries
 * differ in their label, name keys, a hex identifier, a few small counts and the trailing formula
 * text.
 */
using System.Collections.Generic;

namespace ModulePidData
{
	public static class module_fca_pcm_23B4_002
	{
		/// <summary>
		/// Two entries, Calculated Transmission Oil Temp and Thermistor Measured Oil Temperature,
		/// share the second name Transmission_FluidTemperature. Their labels and hex identifiers
		/// (0xb010 and 0xb011) still differ.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-23B4-002", new List<PidDataItem>()
		{
			new PidDataItem("Barometric Pressure", "Engine_BarometricPressure", "Pressure_InchesOfMercury", 40000269U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x109U, 0x0U, 0x2, 0x64U, 1, "*0.059|/1.0|+0.0"),
			new PidDataItem("Calculated Oil Temp", "Engine_OilTemperature", "Temperature_DegreesFahrenheit", 40000270U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb012U, 0x0U, 0x2, 0x3e8U, 2, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Calculated Transmission Oil Temp", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000271U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb010U, 0x0U, 0x2, 0x3e8U, 2, "*0.0156|/1.0|+0.0"),
			new PidDataItem("Engine Oil Pressure", "Engine_OilPressure", "Pressure_KiloPascals", 40000272U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x22aU, 0x0U, 0x1, 0x64U, 1, "*4.0|/1.0|+0.0"),
			new PidDataItem("Knock Retard", "Engine_KnockRetard", "Angle_Degrees", 40000274U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x1aeU, 0x0U, 0x1, 0x4bU, 1, "*0.5|/1.0|+0.0"),
			new PidDataItem("Manifold Air Pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals", 40000275U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0x174U, 0x0U, 0x2, 0x64U, 1, "*0.2|/1.0|+0.0"),
			new PidDataItem("Thermistor Measured Oil Temperature", "Transmission_FluidTemperature", "Temperature_DegreesFahrenheit", 40000277U, 1, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0x40U, 0x7e0U, 0x7e8U, 0x0U, 0x8, 0xb011U, 0x0U, 0x2, 0x3e8U, 2, "*0.0156|/1.0|+0.0")
		});
	}
}
