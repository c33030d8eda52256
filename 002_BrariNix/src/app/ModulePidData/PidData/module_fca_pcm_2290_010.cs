/*
 * Defines a fixed table of seven readable engine and transmission values for one powertrain
 * module, held in a single ModuleData instance. Each PidDataItem pairs a display name, a value key
 * and a unit key with its request settings on an ISO 15765 CAN bus at 500 kbit/s. Each item also
 * carries a scaling string.
 */
using System.Collections.Generic;

namespace ModulePidData{
	/// <summary>
	/// Being static, the class cannot be instantiated, so the shared Data field is its only state.
	/// </summary>
	public static class module_fca_pcm_2290_010{
		/// <summary>
		/// Every item uses the same protocol and the same 0x07E0/0x07E8 identifier pair, and the
		/// items differ mainly in the per-item hex code and their scaling strings.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2290-010", 
		new List<PidDataItem> { 
			new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury", 0x02625FD2, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0109, 0x00, 0x02, 0x0064, 0x01, "*0.059|/1.0|+0.0" ),
			new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit", 0x02625FD3, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB012, 0x00, 0x02, 0x03E8, 0x02, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625FD4, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB010, 0x00, 0x02, 0x03E8, 0x02, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals", 0x02625FD5, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x022A, 0x00, 0x01, 0x0064, 0x01, "*4.0|/1.0|+0.0" ),
			new PidDataItem("Knock Retard","Engine_KnockRetard","Angle_Degrees", 0x02625FD7, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x01AE, 0x00, 0x01, 0x004B, 0x01, "*0.5|/1.0|+0.0" ),
			new PidDataItem("Manifold Air Pressure","Engine_ManifoldPressure","Pressure_KiloPascals", 0x02625FD8, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0174, 0x00, 0x02, 0x0064, 0x01, "*0.2|/1.0|+0.0" ),
			new PidDataItem("Thermistor Measured Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625FDA, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB011, 0x00, 0x02, 0x03E8, 0x02, "*0.0156|/1.0|+0.0" )
			});
	}
}
