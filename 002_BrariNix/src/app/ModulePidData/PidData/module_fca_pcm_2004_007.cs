/*
 * Describes another FCA PCM variant as one static ModuleData with five PidDataItem entries. All of
 * them share the protocol value and the 0x07E0/0x07E8 pair. They differ mainly in names, unit, the
 * fourth-argument identifier, the twelfth-argument hex value and the expression string; Engine
 * Speed alone uses "*1.0" and 0x0064 in the fifteenth argument.
 */
using System.Collections.Generic;

namespace ModulePidData{
	public static class module_fca_pcm_2004_007{
		/// <summary>
		/// Two entries map to Transmission_FluidTemperature but carry different twelfth-argument
		/// values, 0xB011 and 0xB010, so the signal key alone does not tell them apart.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2004-007", 
		new List<PidDataItem> { 
			new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit", 0x02625F92, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB012, 0x00, 0x02, 0x03E8, 0x01, "*0.0156" ),
			new PidDataItem("Engine Coolant Temperature","Engine_CoolantTemperature","Temperature_DegreesFahrenheit", 0x02625F93, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB015, 0x00, 0x02, 0x03E8, 0x01, "*0.0156" ),
			new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute", 0x02625F94, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x01D5, 0x00, 0x02, 0x0064, 0x01, "*1.0" ),
			new PidDataItem("Thermistor Measured Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F95, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB011, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Trans Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F96, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB010, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" )
			});
	}
}
