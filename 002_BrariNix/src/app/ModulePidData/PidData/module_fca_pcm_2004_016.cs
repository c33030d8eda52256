/*
 * Defines a shared four-entry temperature table for a PCM module, laid out like the
 * fca-pcm-2003-027 table and differing only in its id string and the fourth-position values,
 * 0x02625F99 to 0x02625F9C.
 */
using System.Collections.Generic;

namespace ModulePidData{
	public static class module_fca_pcm_2004_016{
		/// <summary>
		/// Where a formula reads *0.0156 rather than *0.015625 (exactly 1/64), a raw 3200 yields
		/// 49.92 instead of 50. Only the coolant entry carries the 65535 (0xFFFF) step, ahead of
		/// its scale factor.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2004-016", 
		new List<PidDataItem> { 
			new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit", 0x02625F99, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB012, 0x00, 0x02, 0x03E8, 0x02, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Engine Coolant Temperature","Engine_CoolantTemperature","Temperature_DegreesFahrenheit", 0x02625F9A, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB015, 0x00, 0x02, 0x03E8, 0x02, "&65535|*0.015625" ),
			new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F9B, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB011, 0x00, 0x02, 0x03E8, 0x02, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Transmission Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F9C, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB010, 0x00, 0x02, 0x03E8, 0x02, "*0.015625" )
			});
	}
}
