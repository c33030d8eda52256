/*
 * Declares a shared ten-entry table of engine and transmission readings for a PCM module, created
 * once by the static initializer. Units vary per entry, from inches of mercury and kilopascals to
 * Fahrenheit, Celsius, revolutions per minute, percent and degrees of angle.
 */
using System.Collections.Generic;

namespace ModulePidData{
	public static class module_fca_pcm_2290_003{
		/// <summary>
		/// Entries with 0xB0xx codes carry 0x03E8 (1000) in the fifteenth argument, most others
		/// 0x0064 (100), with fuel at 0x00C8 (200) and knock at 0x004B (75). Oil pressure, fuel and
		/// knock use 0x01 in the fourteenth argument where the rest use 0x02, and only Manifold Air
		/// Pressure has 0x02 in the sixteenth. Read as arithmetic steps in order, the coolant
		/// formula turns a raw 104 into 104 * 1.0 - 64 = 40 degrees Celsius, and the fuel formula
		/// turns 150 into 50 percent.
		/// </summary>
		public static ModuleData Data = new ModuleData("FCA PCM", "FCA PCM", "fca-pcm-2290-003", 
		new List<PidDataItem> { 
			new PidDataItem("Barometric Pressure","Engine_BarometricPressure","Pressure_InchesOfMercury", 0x02625FBA, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0109, 0x00, 0x02, 0x0064, 0x01, "*0.059" ),
			new PidDataItem("Calculated Oil Temp","Engine_OilTemperature","Temperature_DegreesFahrenheit", 0x02625FBB, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB012, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Calculated Transmission Oil Temp","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625FBC, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB010, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" ),
			new PidDataItem("Engine_CoolantTemperature","Engine_CoolantTemperature","Temperature_DegreesCelsius", 0x02625FBD, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0197, 0x00, 0x02, 0x0064, 0x01, "&65535|*1.0|+-64.0" ),
			new PidDataItem("Engine Oil Pressure","Engine_OilPressure","Pressure_KiloPascals", 0x02625FBE, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x022A, 0x00, 0x01, 0x0064, 0x01, "*4.0" ),
			new PidDataItem("Engine Speed","Engine_Speed","RotationalSpeed_RevolutionsPerMinute", 0x02625FBF, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x01D5, 0x00, 0x02, 0x0064, 0x01, "*1.0" ),
			new PidDataItem("Fuel Remaining","Engine_FuelLevel","Percent", 0x02625FC0, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0227, 0x00, 0x01, 0x00C8, 0x01, "*1.0|+-100.0" ),
			new PidDataItem("Knock Retard","Engine_KnockRetard","Angle_Degrees", 0x02625FC2, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x01AE, 0x00, 0x01, 0x004B, 0x01, "*0.5" ),
			new PidDataItem("Manifold Air Pressure","Engine_BoostVacuum","Pressure_KiloPascals", 0x02625FC3, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0x0108, 0x00, 0x02, 0x0064, 0x02, "*0.2" ),
			new PidDataItem("Thermistor Measured Oil Temperature","Transmission_FluidTemperature","Temperature_DegreesFahrenheit", 0x02625FC5, 0x01 , PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14 , 0x40 , 0x07E0 , 0x07E8 , 0x00 , 0x08 , 0xB011, 0x00, 0x02, 0x03E8, 0x01, "*0.0156|/1.0|+0.0" )
			});
	}
}
