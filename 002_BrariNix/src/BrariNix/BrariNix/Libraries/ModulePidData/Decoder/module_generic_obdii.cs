/*
 * Declares a fixed table of generic OBD-II readings as one ModuleData, built by a static field
 * initializer, so the list is created once, on first use of the class. Each PidDataItem takes a
 * display name, a second string shared across related readings (null for intake air temperature),
 * a third string, a numeric id, twelve further numbers and a final expression string. That
 * expression is made of pipe-separated steps, each starting with an operator character such as *,
 * + or &. Consumers see the entries in the listed order.
 */
using System.Collections.Generic;
using ModulePidData;

namespace ModulePidData
{
    /// <summary>
    /// Holds 29 entries whose ids rise from 10012 to 10129 with no id repeated, while display names
    /// do repeat. Each wideband lambda name appears twice, once in the 10114 to 10121 run and once
    /// in the 10122 to 10129 run, so a display name is not a unique key here. The second string
    /// groups readings: four entries share the exhaust gas name, three the fuel pressure name and
    /// sixteen the actual lambda name.
    /// </summary>
    public static class module_generic_obdii
    {
        /// <summary>
        /// Because a positional list argument follows them, C# accepts the named Name, Description
        /// and Id only in their parameter positions, so reordering them breaks compilation. Across
        /// every entry, the third-from-last number is 4 exactly where the expression begins with
        /// &amp;65535, and 1 or 2 where it has no &amp; step. Data is a public mutable field, so
        /// assigning a new ModuleData changes what every later read of the field returns.
        /// </summary>
        public static ModuleData Data = new ModuleData(
            Name: "OBD-II",
            Description: "OBD-II",
            Id: "generic_obdii",
            new List<PidDataItem>
                {
                    new PidDataItem(
                    "Barometric pressure", "Engine_BarometricPressure", "Pressure_KiloPascals",
                    10012, 1, 0, 0, 0, 0, 0, 1, 51, 0, 1, 100, 1,
                    "*1.0"),
                    new PidDataItem(
                    "Catalyst temperature - bank 1 sensor 1", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",
                    10016, 1, 0, 0, 0, 0, 0, 1, 60, 0, 2, 100, 1,
                    "*0.1|+-40.0"),
                    new PidDataItem(
                    "Catalyst temperature - bank 1 sensor 2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",
                    10017, 1, 0, 0, 0, 0, 0, 1, 62, 0, 2, 100, 1,
                    "*0.1|+-40.0"),
                    new PidDataItem(
                    "Catalyst temperature - bank 2 sensor 1", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",
                    10018, 1, 0, 0, 0, 0, 0, 1, 61, 0, 2, 100, 1,
                    "*0.1|+-40.0"),
                    new PidDataItem(
                    "Catalyst temperature - bank 2 sensor 2", "Engine_ExhaustGasTemperaure", "Temperature_DegreesCelsius",
                    10019, 1, 0, 0, 0, 0, 0, 1, 63, 0, 2, 100, 1,
                    "*0.1|+-40.0"),
                    new PidDataItem(
                    "Commanded lambda", "Engine_CommandedLambda", "Ratio_Lambda",
                    10022, 1, 0, 0, 0, 0, 0, 1, 68, 0, 2, 75, 1,
                    "*0.0000305"),
                    new PidDataItem(
                    "Engine RPM", "Engine_Speed", "RotationalSpeed_RevolutionsPerMinute",
                    10033, 1, 0, 0, 0, 0, 0, 1, 12, 0, 2, 50, 1,
                    "*0.25"),
                    new PidDataItem(
                    "Engine coolant temperature", "Engine_CoolantTemperature", "Temperature_DegreesCelsius",
                    10034, 1, 0, 0, 0, 0, 0, 1, 5, 0, 1, 1000, 1,
                    "+-40.0"),
                    new PidDataItem(
                    "Fuel rail pressure", "Engine_FuelPressure", "Pressure_KiloPascals",
                    10040, 1, 0, 0, 0, 0, 0, 1, 35, 0, 2, 75, 1,
                    "*10.0"),
                    new PidDataItem(
                    "Fuel rail pressure (gauge)", "Engine_FuelPressure", "Pressure_KiloPascals",
                    10041, 1, 0, 0, 0, 0, 0, 1, 10, 0, 1, 75, 1,
                    "*3.0"),
                    new PidDataItem(
                    "Fuel rail pressure relative to manifold vacuum", "Engine_FuelPressure", "Pressure_KiloPascals",
                    10042, 1, 0, 0, 0, 0, 0, 1, 34, 0, 2, 75, 1,
                    "*0.079"),
                    new PidDataItem(
                    "Intake air temperature", null, "Temperature_DegreesCelsius",
                    10050, 1, 0, 0, 0, 0, 0, 1, 15, 0, 1, 100, 1,
                    "+-40.0"),
                    new PidDataItem(
                    "Intake manifold absolute pressure", "Engine_ManifoldPressure", "Pressure_KiloPascals",
                    10051, 1, 0, 0, 0, 0, 0, 1, 11, 0, 1, 100, 1,
                    "*1.0"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 1", "Engine_ActualLambda", "Ratio_Lambda",
                    10114, 1, 0, 0, 0, 0, 0, 1, 52, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 2", "Engine_ActualLambda", "Ratio_Lambda",
                    10115, 1, 0, 0, 0, 0, 0, 1, 53, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 3", "Engine_ActualLambda", "Ratio_Lambda",
                    10116, 1, 0, 0, 0, 0, 0, 1, 54, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 4", "Engine_ActualLambda", "Ratio_Lambda",
                    10117, 1, 0, 0, 0, 0, 0, 1, 55, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 1", "Engine_ActualLambda", "Ratio_Lambda",
                    10118, 1, 0, 0, 0, 0, 0, 1, 56, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 2", "Engine_ActualLambda", "Ratio_Lambda",
                    10119, 1, 0, 0, 0, 0, 0, 1, 57, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 3", "Engine_ActualLambda", "Ratio_Lambda",
                    10120, 1, 0, 0, 0, 0, 0, 1, 58, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 4", "Engine_ActualLambda", "Ratio_Lambda",
                    10121, 1, 0, 0, 0, 0, 0, 1, 59, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 1", "Engine_ActualLambda", "Ratio_Lambda",
                    10122, 1, 0, 0, 0, 0, 0, 1, 36, 0, 2, 75, 1,
                    "*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 2", "Engine_ActualLambda", "Ratio_Lambda",
                    10123, 1, 0, 0, 0, 0, 0, 1, 37, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 3", "Engine_ActualLambda", "Ratio_Lambda",
                    10124, 1, 0, 0, 0, 0, 0, 1, 38, 0, 2, 75, 1,
                    "*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 1 sensor 4", "Engine_ActualLambda", "Ratio_Lambda",
                    10125, 1, 0, 0, 0, 0, 0, 1, 39, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 1", "Engine_ActualLambda", "Ratio_Lambda",
                    10126, 1, 0, 0, 0, 0, 0, 1, 40, 0, 2, 75, 1,
                    "*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 2", "Engine_ActualLambda", "Ratio_Lambda",
                    10127, 1, 0, 0, 0, 0, 0, 1, 41, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 3", "Engine_ActualLambda", "Ratio_Lambda",
                    10128, 1, 0, 0, 0, 0, 0, 1, 42, 0, 2, 75, 1,
                    "*0.0000305"),
                    new PidDataItem(
                    "Wideband oxygen sensor lambda - bank 2 sensor 4", "Engine_ActualLambda", "Ratio_Lambda",
                    10129, 1, 0, 0, 0, 0, 0, 1, 43, 0, 4, 75, 1,
                    "&65535|*0.0000305"),
                }
            );
    }
}
