/*
 * Lists two transmission oil temperature PIDs for one FCA PCM variant in a static ModuleData. Both
 * use the Transmission_FluidTemperature key and the expression "*0.0156|/1.0|+0.0", and differ in
 * their fourth-argument identifier and in the twelfth-argument values 0xB012 and 0xB010.
 */
using System.Collections.Generic;

namespace ModulePidData{
	public static class module_fca_pcm_2004_013{
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2004-013", 
		new List<PidDataItem> { 
			new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F97, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB012, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Transmission Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625F98, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB010, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" )
			});
	}
}
