/*
 * Defines an engine module record whose four items share a protocol, request id 0x10, response id
 * 0xF1 and mode 6. They differ in parameter id, offset, count, interval and scaling.
 */
using System.Collections.Generic;

namespace ModulePidData
{	
	public static class module_gm_vcm_l35_j1850vpw
	{
		/// <summary>
		/// Baro and manifold pressure share parameter 0x01 and are told apart only by byte offset,
		/// 5 versus 2.
		/// </summary>
		public static ModuleData Data = new ModuleData("GM PCM", "GM PCM", "gm-vcm-l35-j1850vpw",
		new List<PidDataItem>()
		{
			new PidDataItem("Baro", "Engine_BarometricPressure", "Pressure_KiloPascals", 0x1C9C6E9, 0x01, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 0x10, 0xF1, 0, 6, 0x01, 5, 1, 100, 1, "*1.25")
			,
			new PidDataItem("Engine RPM", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute", 0x1C9C6EA, 0x01, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 0x10, 0xF1, 0, 6, 0x03, 0, 2, 50, 1, "/5.12")
			,
			new PidDataItem("Manifold Absolute Pressure ", "Engine_ManifoldPressure", "Pressure_KiloPascals", 0x1C9C6EB, 0x01, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 0x10, 0xF1, 0, 6, 0x01, 2, 1, 100, 1, "+28.0|/2.71")
			,
			new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 0x1C9C6EC, 0x01, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 0x10, 0xF1, 0, 6, 0x1D, 0, 1, 1000, 1, "*0.75|+-40.0")
			,
		});
	}
}
