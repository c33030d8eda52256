/*
 * Defines the Ford PCM table keyed "ford_pcm_hs14229". It lists 26 readings, and all of them use
 * the same shape: 0x40, request 0x7E0, response 0x7E8, 0 and 2, followed by an identifier, a field
 * after it, a size and a formula. Several rows share a data name such as Engine_ManifoldPressure
 * or Engine_ExhaustGasTemperaure. They are told apart by their numeric IDs, which are distinct
 * within this table.
 */
using System.Collections.Generic;

namespace ModulePidData
{
  /// <summary>
  /// Identifiers in the 0xF4xx range are ISO 14229 data identifiers that mirror OBD-II PIDs, so
  /// 0xF40C is PID 0x0C. Their formulas match the standard scalings. Engine speed "/4.0" turns a
  /// raw 4000 into 1000 rpm. Fuel rail pressure 0xF422 uses 0.079 kPa per count, and 0xF423 uses 10
  /// kPa. The equivalence-ratio factor 1464/3276800 equals 2/65536 × 14.64, so a raw 32768 (ratio
  /// 1.0) reads 14.64:1.
  /// </summary>
  public static class module_ford_pcm_hs14229
  {
    /// <summary>
    /// Rows that share an identifier differ by the field after it. For 0xF478 it runs 1, 3, 5 and
    /// 7, stepping by the 2 in the size field, which places four two-byte values after a leading
    /// byte. 0xF477 uses 1 and 2 with a size of 1. In standard PIDs 0x77 and 0x78, that leading
    /// byte marks which sensors are supported. "&amp;65535" keeps the low 16 bits before the
    /// remaining steps run.
    /// </summary>
    public static ModuleData Data = new ModuleData("Ford PCM", "Ford PCM", "ford_pcm_hs14229", new List<PidDataItem>()
    {
      new PidDataItem("Air Charge Temperature","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20001204,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x51C,0,1,100,1,"*1.0|/1.0|+-40.0"),
      new PidDataItem("Barometric Pressure - High Resolution","Engine_BarometricPressure","Pressure_KiloPascals",20001228,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x329,0,2,100,1,"*1.0|/4.0"),
      new PidDataItem("Barometric pressure","Engine_BarometricPressure","Pressure_KiloPascals",20001230,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF433,0,1,100,1,"*1.0|/1.0"),
      new PidDataItem("Charge Air Cooler Temperature Bank 1, Sensor 1","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20001269,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF477,1,1,100,1,"*1.0|/1.0|+-40.0"),
      new PidDataItem("Charge Air Cooler Temperature Bank 1, Sensor 2","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20001270,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF477,2,1,100,1,"*1.0|/1.0|+-40.0"),
      new PidDataItem("Commanded Equivalence Ratio (Air to Fuel Mixture) Bank 1","Engine_CommandedAirFuelRatio","Ratio_ToOne",20001288,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF444,0,2,75,1,"*1464.0|/3276800.0"),
      new PidDataItem("Commanded Equivalence Ratio (Air to Fuel Mixture) Bank 2","Engine_CommandedAirFuelRatio","Ratio_ToOne",20001289,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x30F,0,2,75,1,"*1464.0|/3276800.0"),
      new PidDataItem("Engine Oil Temperature","Engine_OilTemperature","Temperature_DegreesCelsius",20001430,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF45C,0,1,1000,1,"*1.0|/1.0|+-40.0"),
      new PidDataItem("Engine Oil Temperature - Estimated","Engine_OilTemperature","Temperature_DegreesCelsius",20001431,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x1310,0,2,1000,1,"*9999.0|/1000000.0|+-40.0"),
      new PidDataItem("Engine Revolutions Per Minute","Engine_Speed","RotationalSpeed_RevolutionsPerMinute",20001434,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF40C,0,2,50,1,"*1.0|/4.0"),
      new PidDataItem("Exhaust Gas Temperature 11","Engine_ExhaustGasTemperaure","Temperature_DegreesCelsius",20001480,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF478,1,2,100,1,"&65535|*1.0|/10.0|+-400.0"),
      new PidDataItem("Exhaust Gas Temperature 12","Engine_ExhaustGasTemperaure","Temperature_DegreesCelsius",20001481,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF478,3,2,100,1,"&65535|*1.0|/10.0|+-400.0"),
      new PidDataItem("Exhaust Gas Temperature 13","Engine_ExhaustGasTemperaure","Temperature_DegreesCelsius",20001482,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF478,5,2,100,1,"&65535|*1.0|/10.0|+-400.0"),
      new PidDataItem("Exhaust Gas Temperature Bank 1, Sensor 4","Engine_ExhaustGasTemperaure","Temperature_DegreesCelsius",20001483,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF478,7,2,100,1,"&65535|*1.0|/10.0|+-400.0"),
      new PidDataItem("Fuel Rail Pressure 1","Engine_FuelPressure","Pressure_KiloPascals",20001524,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF422,0,2,75,1,"*79.0|/1000.0"),
      new PidDataItem("Fuel Rail Pressure","Engine_FuelPressure","Pressure_KiloPascals",20001525,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF423,0,2,75,1,"*10.0|/1.0"),
      new PidDataItem("Fuel Rail Pressure A","Engine_FuelPressure","Pressure_KiloPascals",20001526,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF46D,3,2,75,1,"&65535|*10.0|/1.0"),
      new PidDataItem("Intake Air Temperature 2","Engine_IntakeAirTemperature","Temperature_DegreesCelsius",20001697,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x3CA,0,1,100,1,"*1.0|/1.0|+-40.0"),
      new PidDataItem("Intake Manifold Absolute Pressure A","Engine_ManifoldPressure","Pressure_KiloPascals",20001702,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF487,1,2,100,1,"&65535|*1.0|/32.0"),
      new PidDataItem("Manifold Absolute Pressure - High Resolution","Engine_ManifoldPressure","Pressure_KiloPascals",20001742,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x370,0,2,100,1,"*1.0|/4.0"),
      new PidDataItem("Manifold absolute pressure sensor","Engine_ManifoldPressure","Pressure_KiloPascals",20001745,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0xF40B,0,1,100,1,"*1.0|/1.0"),
      new PidDataItem("Measured Boost at Throttle Inlet Pressure Sensor","Engine_ChargePressure","Pressure_KiloPascals",20001755,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x33E,0,2,100,1,"*125.0|/16384.0"),
      new PidDataItem("Rear Differential Fluid Temperature","Chassis_DifferentialTemperature","Temperature_DegreesCelsius",20001850,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x5BC,0,2,1000,2,"*1.0|/16.0"),
      new PidDataItem("Supercharger Inlet Pressure","Engine_ChargePressure","Pressure_KiloPascals",20001973,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x496,0,1,100,1,"*1.0|/1.0"),
      new PidDataItem("Transmission Fluid Temperature","Transmission_FluidTemperature","Temperature_DegreesCelsius",20002042,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x1E1C,0,2,1000,2,"*1.0|/16.0"),
      new PidDataItem("Turbocharger Inlet Pressure","Engine_ChargePressure","Pressure_KiloPascals",20002066,1,PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14,0x40,0x7E0,0x7E8,0x00000000,2,0x5BE,0,2,100,1,"*1.0|/16.0"),

    });
  }
}
