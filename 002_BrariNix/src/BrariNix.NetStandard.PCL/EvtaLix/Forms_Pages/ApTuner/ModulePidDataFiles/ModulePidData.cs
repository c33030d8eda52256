namespace ModulePidData
{
    public static class UNITS
    {
        /// <summary>
        /// None. Seconds, Miles, etc...
        /// </summary>
        public const string None = "None";
        /// <summary>
        /// Percent.
        /// </summary>
        public const string Percent = "Percent";
        /// <summary>
        /// Counts.
        /// </summary>
        public const string Counts = "Counts";
        /// <summary>
        /// One to one ratio.
        /// </summary>
        public const string Ratio_ToOne = "Ratio_ToOne";
        /// <summary>
        /// One part gasoline to one.
        /// </summary>
        public const string Ratio_ToOnePartGasoline = "Ratio_ToOnePartGasoline";
        /// <summary>
        /// One part diesel to one.
        /// </summary>
        public const string Ratio_ToOnePartDiesel = "Ratio_ToOnePartDiesel";
        /// <summary>
        /// One part ethanol to one.
        /// </summary>
        public const string Ratio_ToOnePartEthanol = "Ratio_ToOnePartEthanol";
        /// <summary>
        /// One part E85 to one.
        /// </summary>
        public const string Ratio_ToOnePartE85 = "Ratio_ToOnePartE85";
        /// <summary>
        /// Lambda.
        /// </summary>
        public const string Ratio_Lambda = "Ratio_Lambda";
        /// <summary>
        /// Millimeters.
        /// </summary>
        public const string Distance_Millimeters = "Distance_Millimeters";
        /// <summary>
        /// Centimeters.
        /// </summary>
        public const string Distance_Centimeters = "Distance_Centimeters";
        /// <summary>
        /// Meters.
        /// </summary>
        public const string Distance_Meters = "Distance_Meters";
        /// <summary>
        /// Kilometers.
        /// </summary>
        public const string Distance_Kilometers = "Distance_Kilometers";
        /// <summary>
        /// Inches.
        /// </summary>
        public const string Distance_Inches = "Distance_Inches";
        /// <summary>
        /// Feet.
        /// </summary>
        public const string Distance_Feet = "Distance_Feet";
        /// <summary>
        /// Yards.
        /// </summary>
        public const string Distance_Yards = "Distance_Yards";
        /// <summary>
        /// Miles.
        /// </summary>
        public const string Distance_Miles = "Distance_Miles";
        /// <summary>
        /// Light Years.
        /// </summary>
        public const string Distance_LightYears = "Distance_LightYears";
        /// <summary>
        /// Parsecs.
        /// </summary>
        public const string Distance_Parsecs = "Distance_Parsecs";
        /// <summary>
        /// Revolutions per kilometer.
        /// </summary>
        public const string Circumference_RevolutionsPerKilometer = "Circumference_RevolutionsPerKilometer";
        /// <summary>
        /// Revolutions per mile.
        /// </summary>
        public const string Circumference_RevolutionsPerMile = "Circumference_RevolutionsPerMile";
        /// <summary>
        /// Millimeters per second.
        /// </summary>
        public const string Speed_MillimetersPerSecond = "Speed_MillimetersPerSecond";
        /// <summary>
        /// Millimeters per minute.
        /// </summary>
        public const string Speed_MillimetersPerMinute = "Speed_MillimetersPerMinute";
        /// <summary>
        /// Millimeters per hour.
        /// </summary>
        public const string Speed_MillimetersPerHour = "Speed_MillimetersPerHour";
        /// <summary>
        /// Centimeters per second.
        /// </summary>
        public const string Speed_CentimetersPerSecond = "Speed_CentimetersPerSecond";
        /// <summary>
        /// Centimeters per minute.
        /// </summary>
        public const string Speed_CentimetersPerMinute = "Speed_CentimetersPerMinute";
        /// <summary>
        /// Centimeters per hour.
        /// </summary>
        public const string Speed_CentimetersPerHour = "Speed_CentimetersPerHour";
        /// <summary>
        /// Meters per second.
        /// </summary>
        public const string Speed_MetersPerSecond = "Speed_MetersPerSecond";
        /// <summary>
        /// Meters per minute.
        /// </summary>
        public const string Speed_MetersPerMinute = "Speed_MetersPerMinute";
        /// <summary>
        /// Meters per hour.
        /// </summary>
        public const string Speed_MetersPerHour = "Speed_MetersPerHour";
        /// <summary>
        /// Kilometers per second.
        /// </summary>
        public const string Speed_KilometersPerSecond = "Speed_KilometersPerSecond";
        /// <summary>
        /// Kilometers per minute.
        /// </summary>
        public const string Speed_KilometersPerMinute = "Speed_KilometersPerMinute";
        /// <summary>
        /// Kilometers per hour.
        /// </summary>
        public const string Speed_KilometersPerHour = "Speed_KilometersPerHour";
        /// <summary>
        /// Inches per second.
        /// </summary>
        public const string Speed_InchesPerSecond = "Speed_InchesPerSecond";
        /// <summary>
        /// Inches per minute.
        /// </summary>
        public const string Speed_InchesPerMinute = "Speed_InchesPerMinute";
        /// <summary>
        /// Inches per hour.
        /// </summary>
        public const string Speed_InchesPerHour = "Speed_InchesPerHour";
        /// <summary>
        /// Feet per second.
        /// </summary>
        public const string Speed_FeetPerSecond = "Speed_FeetPerSecond";
        /// <summary>
        /// Feet per minute.
        /// </summary>
        public const string Speed_FeetPerMinute = "Speed_FeetPerMinute";
        /// <summary>
        /// Feet per hour.
        /// </summary>
        public const string Speed_FeetPerHour = "Speed_FeetPerHour";
        /// <summary>
        /// Yards per second.
        /// </summary>
        public const string Speed_YardsPerSecond = "Speed_YardsPerSecond";
        /// <summary>
        /// Yards per minute.
        /// </summary>
        public const string Speed_YardsPerMinute = "Speed_YardsPerMinute";
        /// <summary>
        /// Yards per hour.
        /// </summary>
        public const string Speed_YardsPerHour = "Speed_YardsPerHour";
        /// <summary>
        /// Miles per second.
        /// </summary>
        public const string Speed_MilesPerSecond = "Speed_MilesPerSecond";
        /// <summary>
        /// Miles per minute.
        /// </summary>
        public const string Speed_MilesPerMinute = "Speed_MilesPerMinute";
        /// <summary>
        /// Miles per hour.
        /// </summary>
        public const string Speed_MilesPerHour = "Speed_MilesPerHour";
        /// <summary>
        /// Light years per second.
        /// </summary>
        public const string Speed_LightYearsPerSecond = "Speed_LightYearsPerSecond";
        /// <summary>
        /// Light years per minute.
        /// </summary>
        public const string Speed_LightYearsPerMinute = "Speed_LightYearsPerMinute";
        /// <summary>
        /// Light years per hour.
        /// </summary>
        public const string Speed_LightYearsPerHour = "Speed_LightYearsPerHour";
        /// <summary>
        /// Parsecs per second.
        /// </summary>
        public const string Speed_ParsecsPerSecond = "Speed_ParsecsPerSecond";
        /// <summary>
        /// Parsecs per minute.
        /// </summary>
        public const string Speed_ParsecsPerMinute = "Speed_ParsecsPerMinute";
        /// <summary>
        /// Parsecs per hour.
        /// </summary>
        public const string Speed_ParsecsPerHour = "Speed_ParsecsPerHour";
        /// <summary>
        /// Knots.
        /// </summary>
        public const string Speed_Knots = "Speed_Knots";
        /// <summary>
        /// Mach Number.
        /// </summary>
        public const string Speed_MachNumber = "Speed_MachNumber";
        /// <summary>
        /// Revolutions per second.
        /// </summary>
        public const string RotationalSpeed_RevolutionsPerSecond = "RotationalSpeed_RevolutionsPerSecond";
        /// <summary>
        /// Revolutions per minute (RPM).
        /// </summary>
        public const string RotationalSpeed_RevolutionsPerMinute = "RotationalSpeed_RevolutionsPerMinute";
        /// <summary>
        /// Revolutions per hour.
        /// </summary>
        public const string RotationalSpeed_RevolutionsPerHour = "RotationalSpeed_RevolutionsPerHour";
        /// <summary>
        /// ° degrees per second.
        /// </summary>
        public const string RotationalSpeed_DegreesPerSecond = "RotationalSpeed_DegreesPerSecond";
        /// <summary>
        /// ° degrees per minute.
        /// </summary>
        public const string RotationalSpeed_DegreesPerMinute = "RotationalSpeed_DegreesPerMinute";
        /// <summary>
        /// ° degrees per hour.
        /// </summary>
        public const string RotationalSpeed_DegreesPerHour = "RotationalSpeed_DegreesPerHour";
        /// <summary>
        /// Radians per second.
        /// </summary>
        public const string RotationalSpeed_RadiansPerSecond = "RotationalSpeed_RadiansPerSecond";
        /// <summary>
        /// Radians per minute.
        /// </summary>
        public const string RotationalSpeed_RadiansPerMinute = "RotationalSpeed_RadiansPerMinute";
        /// <summary>
        /// Radians per hour.
        /// </summary>
        public const string RotationalSpeed_RadiansPerHour = "RotationalSpeed_RadiansPerHour";
        /// <summary>
        /// Gradians per second.
        /// </summary>
        public const string RotationalSpeed_GradiansPerSecond = "RotationalSpeed_GradiansPerSecond";
        /// <summary>
        /// Gradians per minute.
        /// </summary>
        public const string RotationalSpeed_GradiansPerMinute = "RotationalSpeed_GradiansPerMinute";
        /// <summary>
        /// Gradians per hour.
        /// </summary>
        public const string RotationalSpeed_GradiansPerHour = "RotationalSpeed_GradiansPerHour";
        /// <summary>
        /// Degrees (°).
        /// </summary>
        public const string Angle_Degrees = "Angle_Degrees";
        /// <summary>
        /// Radians.
        /// </summary>
        public const string Angle_Radians = "Angle_Radians";
        /// <summary>
        /// Gradians.
        /// </summary>
        public const string Angle_Gradians = "Angle_Gradians";
        /// <summary>
        /// Minutes.
        /// </summary>
        public const string Angle_Minutes = "Angle_Minutes";
        /// <summary>
        /// Seconds.
        /// </summary>
        public const string Angle_Seconds = "Angle_Seconds";
        /// <summary>
        /// Meters per second per second (M/s/s).
        /// </summary>
        public const string Acceleration_MetersPerSecondPersecond = "Acceleration_MetersPerSecondPersecond";
        /// <summary>
        /// Feet per second per second (F/s/s).
        /// </summary>
        public const string Acceleration_FeetPerSecondPersecond = "Acceleration_FeetPerSecondPersecond";
        /// <summary>
        /// Gravitational force equivalent (g).
        /// </summary>
        public const string Acceleration_Gravity = "Acceleration_Gravity";
        /// <summary>
        /// Degrees Celsius(°C).
        /// </summary>
        public const string Temperature_DegreesCelsius = "Temperature_DegreesCelsius";
        /// <summary>
        /// Degrees Fahrenheit(°F).
        /// </summary>
        public const string Temperature_DegreesFahrenheit = "Temperature_DegreesFahrenheit";
        /// <summary>
        /// Degrees Kelvin(°K).
        /// </summary>
        public const string Temperature_DegreesKelvin = "Temperature_DegreesKelvin";
        /// <summary>
        /// Millibar.
        /// </summary>
        public const string Pressure_Millibar = "Pressure_Millibar";
        /// <summary>
        /// Bar.
        /// </summary>
        public const string Pressure_Bar = "Pressure_Bar";
        /// <summary>
        /// Millimeters of mercury(mmHG).
        /// </summary>
        public const string Pressure_MillimetersOfMercury = "Pressure_MillimetersOfMercury";
        /// <summary>
        /// Millimeters of water(mmH20).
        /// </summary>
        public const string Pressure_MillimetersOfWater = "Pressure_MillimetersOfWater";
        /// <summary>
        /// Inches of mercury(inHG).
        /// </summary>
        public const string Pressure_InchesOfMercury = "Pressure_InchesOfMercury";
        /// <summary>
        /// Inches or water(inH20).
        /// </summary>
        public const string Pressure_InchesOfWater = "Pressure_InchesOfWater";
        /// <summary>
        /// Pascals(Pa).
        /// </summary>
        public const string Pressure_Pascals = "Pressure_Pascals";
        /// <summary>
        /// Hecto pascals(hPa).
        /// </summary>
        public const string Pressure_HectoPascals = "Pressure_HectoPascals";
        /// <summary>
        /// Kilo pascals(kPa).
        /// </summary>
        public const string Pressure_KiloPascals = "Pressure_KiloPascals";
        /// <summary>
        /// Mega pascals(MPa).
        /// </summary>
        public const string Pressure_MegaPascals = "Pressure_MegaPascals";
        /// <summary>
        /// Kilograms per square centimeter(kg/cm2).
        /// </summary>
        public const string Pressure_KilogramsPerSquareCentimeter = "Pressure_KilogramsPerSquareCentimeter";
        /// <summary>
        /// Newtons per square meter(N/m2) (equivalent to Pascal).
        /// </summary>
        public const string Pressure_NewtonsPerSquareMeter = "Pressure_NewtonsPerSquareMeter";
        /// <summary>
        /// Pounds per square inch(PSI).
        /// </summary>
        public const string Pressure_PoundsPerSquareInch = "Pressure_PoundsPerSquareInch";
        /// <summary>
        /// Square millimeters(mm^2).
        /// </summary>
        public const string Area_SquareMillimeters = "Area_SquareMillimeters";
        /// <summary>
        /// Square meters(m^2).
        /// </summary>
        public const string Area_SquareMeters = "Area_SquareMeters";
        /// <summary>
        /// Square centimeters(cm^2).
        /// </summary>
        public const string Area_SquareCentimeters = "Area_SquareCentimeters";
        /// <summary>
        /// Square kilometers(km^2).
        /// </summary>
        public const string Area_SquareKilometers = "Area_SquareKilometers";
        /// <summary>
        /// Square inches(in^2).
        /// </summary>
        public const string Area_SquareInches = "Area_SquareInches";
        /// <summary>
        /// Square feet(ft^2).
        /// </summary>
        public const string Area_SquareFeet = "Area_SquareFeet";
        /// <summary>
        /// Square yards(yd^2).
        /// </summary>
        public const string Area_SquareYards = "Area_SquareYards";
        /// <summary>
        /// Square miles(mi^2).
        /// </summary>
        public const string Area_SquareMiles = "Area_SquareMiles";
        /// <summary>
        /// Acres.
        /// </summary>
        public const string Area_Acres = "Area_Acres";
        /// <summary>
        /// Cubic millimeters (mm3).
        /// </summary>
        public const string Volume_CubicMillimeters = "Volume_CubicMillimeters";
        /// <summary>
        /// Cubic centimeters(cm3).
        /// </summary>
        public const string Volume_CubicCentimeters = "Volume_CubicCentimeters";
        /// <summary>
        /// Cubic meters(m^3).
        /// </summary>
        public const string Volume_CubicMeters = "Volume_CubicMeters";
        /// <summary>
        /// Cubic kilometers(km^3).
        /// </summary>
        public const string Volume_CubicKilometers = "Volume_CubicKilometers";
        /// <summary>
        /// Milliliters(mL).
        /// </summary>
        public const string Volume_Milliliters = "Volume_Milliliters";
        /// <summary>
        /// Liters(L).
        /// </summary>
        public const string Volume_Liters = "Volume_Liters";
        /// <summary>
        /// Cubic inches(in^3).
        /// </summary>
        public const string Volume_CubicInches = "Volume_CubicInches";
        /// <summary>
        /// Cubic feet(ft^3).
        /// </summary>
        public const string Volume_CubicFeet = "Volume_CubicFeet";
        /// <summary>
        /// Cubic yards (yd^3).
        /// </summary>
        public const string Volume_CubicYards = "Volume_CubicYards";
        /// <summary>
        /// Cubic miles(mi^3).
        /// </summary>
        public const string Volume_CubicMiles = "Volume_CubicMiles";
        /// <summary>
        /// US fluid ounces (fl oz).
        /// </summary>
        public const string Volume_FluidOuncesUS = "Volume_FluidOuncesUS";
        /// <summary>
        /// UK fluid ounces(fl oz).
        /// </summary>
        public const string Volume_FluidOuncesUK = "Volume_FluidOuncesUK";
        /// <summary>
        /// US Pints (16 fl oz).
        /// </summary>
        public const string Volume_PintsUS = "Volume_PintsUS";
        /// <summary>
        /// UK Pints (20 fl oz).
        /// </summary>
        public const string Volume_PintsUK = "Volume_PintsUK";
        /// <summary>
        /// US Quarts (32 fl oz).
        /// </summary>
        public const string Volume_QuartsUS = "Volume_QuartsUS";
        /// <summary>
        /// UK Quarts (40 fl oz).
        /// </summary>
        public const string Volume_QuartsUK = "Volume_QuartsUK";
        /// <summary>
        /// US Gallons (128 fl oz).
        /// </summary>
        public const string Volume_GallonsUS = "Volume_GallonsUS";
        /// <summary>
        /// UK Gallons (160 fl oz).
        /// </summary>
        public const string Volume_GallonsUK = "Volume_GallonsUK";
        /// <summary>
        /// Milligrams(mg).
        /// </summary>      
        public const string WeightOrMass_Milligrams = "WeightOrMass_Milligrams";
        /// <summary>
        /// Grams(g).
        /// </summary>        
        public const string WeightOrMass_Grams = "WeightOrMass_Grams";
        /// <summary>
        /// Kilograms(kg).
        /// </summary>        
        public const string WeightOrMass_Kilograms = "WeightOrMass_Kilograms";
        /// <summary>
        /// Metric Tons(t).
        /// </summary>        
        public const string WeightOrMass_MetricTons = "WeightOrMass_MetricTons";
        /// <summary>
        /// US Ounces(oz).
        /// </summary>        
        public const string WeightOrMass_Ounces = "WeightOrMass_Ounces";
        /// <summary>
        /// US Pounds(lbs).
        /// </summary>        
        public const string WeightOrMass_Pounds = "WeightOrMass_Pounds";
        /// <summary>
        /// US Tons(tn).
        /// </summary>        
        public const string WeightOrMass_TonsUS = "WeightOrMass_TonsUS";
        /// <summary>
        /// UK Tons(wt).
        /// </summary>        
        public const string WeightOrMass_TonsUK = "WeightOrMass_TonsUK";
        /// <summary>
        /// Troy Ounces(oz t).
        /// </summary>        
        public const string WeightOrMass_TroyOunces = "WeightOrMass_TroyOunces";
        /// <summary>
        /// Troy Pounds(lb t).
        /// </summary>        
        public const string WeightOrMass_TroyPounds = "WeightOrMass_TroyPounds";
        /// <summary>
        /// Newton meters(N.m).
        /// </summary>
        public const string Torque_NewtonMeters = "Torque_NewtonMeters";
        /// <summary>
        /// Newton centimeters(N.cm).
        /// </summary>
        public const string Torque_NewtonCentimeters = "Torque_NewtonCentimeters";
        /// <summary>
        /// Gram meters(g.m).
        /// </summary>
        public const string Torque_GramMeters = "Torque_GramMeters";
        /// <summary>
        /// Gram centimeters(g.cm).
        /// </summary>
        public const string Torque_GramCentimeters = "Torque_GramCentimeters";
        /// <summary>
        /// Kilogram meters(kg.m).
        /// </summary>
        public const string Torque_KilogramMeters = "Torque_KilogramMeters";
        /// <summary>
        /// Kilogram centimeters(kg.cm).
        /// </summary>
        public const string Torque_KilogramCentimeters = "Torque_KilogramCentimeters";
        /// <summary>
        /// US Pounds feet(#f).
        /// </summary>
        public const string Torque_PoundFeet = "Torque_PoundFeet";
        /// <summary>
        /// US Pounds inches(#in).
        /// </summary>
        public const string Torque_PoundInches = "Torque_PoundInches";
        /// <summary>
        /// US Ounce inches.
        /// </summary>
        public const string Torque_OunceInches = "Torque_OunceInches";
        /// <summary>
        /// Joules(J).       
        /// </summary>
        public const string EnergyOrWork_Joules = "EnergyOrWork_Joules";
        /// <summary>
        /// Kilojoules(kJ).
        /// </summary>        
        public const string EnergyOrWork_Kilojoules = "EnergyOrWork_Kilojoules";
        /// <summary>
        /// Megajoules(MJ).
        /// </summary>        
        public const string EnergyOrWork_Megajoules = "EnergyOrWork_Megajoules";
        /// <summary>
        /// British Thermal Units(BTU).
        /// </summary>        
        public const string EnergyOrWork_BritishThermalUnits = "EnergyOrWork_BritishThermalUnits";
        /// <summary>
        /// Calories(cal).
        /// </summary>        
        public const string EnergyOrWork_Calories = "EnergyOrWork_Calories";
        /// <summary>
        /// Foot-Pounds(ft.lbs).
        /// </summary>        
        public const string EnergyOrWork_FootPounds = "EnergyOrWork_FootPounds";
        /// <summary>
        /// Inch-Pounds(in.lbs).
        /// </summary>        
        public const string EnergyOrWork_InchPounds = "EnergyOrWork_InchPounds";
        /// <summary>
        /// Meter-Kilograms(m.kg).
        /// </summary>        
        public const string EnergyOrWork_MeterKilograms = "EnergyOrWork_MeterKilograms";
        /// <summary>
        /// Watt-Seconds(W.s).
        /// </summary>        
        public const string EnergyOrWork_WattSeconds = "EnergyOrWork_WattSeconds";
        /// <summary>
        /// Watt-Hours(W.h).
        /// </summary>        
        public const string EnergyOrWork_WattHours = "EnergyOrWork_WattHours";
        /// <summary>
        /// Kilowatt-Hours(kWh).
        /// </summary>        
        public const string EnergyOrWork_KilowattHours = "EnergyOrWork_KilowattHours";
        /// <summary>
        /// Watts(W).       
        /// </summary>
        public const string Power_Watts = "Power_Watts";
        /// <summary>
        /// Kilowatts(kW).
        /// </summary>        
        public const string Power_Kilowatts = "Power_Kilowatts";
        /// <summary>
        /// Megawatts(MW).
        /// </summary>        
        public const string Power_Megawatts = "Power_Megawatts";
        /// <summary>
        /// Mechanical horsepower(HP).
        /// </summary>        
        public const string Power_MechanicalHorsepower = "Power_MechanicalHorsepower";
        /// <summary>
        /// Metric horsepower(PS).
        /// </summary>        
        public const string Power_MetricHorsepower = "Power_MetricHorsepower";
        /// <summary>
        /// Nanoseconds(ns).
        /// </summary>      
        public const string Time_Nanoseconds = "Time_Nanoseconds";
        /// <summary>
        /// Microseconds(µs).
        /// </summary>        
        public const string Time_Microseconds = "Time_Microseconds";
        /// <summary>
        /// Milliseconds(ms).
        /// </summary>        
        public const string Time_Milliseconds = "Time_Milliseconds";
        /// <summary>
        /// Seconds(s).
        /// </summary>        
        public const string Time_Seconds = "Time_Seconds";
        /// <summary>
        /// Minutes(m).
        /// </summary>        
        public const string Time_Minutes = "Time_Minutes";
        /// <summary>
        /// Hours(h).
        /// </summary>        
        public const string Time_Hours = "Time_Hours";
        /// <summary>
        /// Days(d).
        /// </summary>        
        public const string Time_Days = "Time_Days";
        /// <summary>
        /// Weeks(w).
        /// </summary>        
        public const string Time_Weeks = "Time_Weeks";
        /// <summary>
        /// Calendar Months(month).
        /// </summary>        
        public const string Time_CalendarMonths = "Time_CalendarMonths";
        /// <summary>
        /// Calendar Years(year).
        /// </summary>        
        public const string Time_CalendarYears = "Time_CalendarYears";
        /// <summary>
        /// Milligram per cubic meter(mg/m3).
        /// </summary>      
        public const string Density_MilligramsPerCubicMeter = "Density_MilligramsPerCubicMeter";
        /// <summary>
        /// Grams per cubic meter(g/m3).
        /// </summary>        
        public const string Density_GramsPerCubicMeter = "Density_GramsPerCubicMeter";
        /// <summary>
        /// Kilograms per cubic meter(kg/m3).
        /// </summary>        
        public const string Density_KilogramsPerCubicMeter = "Density_KilogramsPerCubicMeter";
        /// <summary>
        /// Milligrams per liter(mg/L).
        /// </summary>        
        public const string Density_MilligramsPerLiter = "Density_MilligramsPerLiter";
        /// <summary>
        /// Grams per liter(g/L).
        /// </summary>        
        public const string Density_GramsPerLiter = "Density_GramsPerLiter";
        /// <summary>
        /// Kilograms per liter(kg/L).
        /// </summary>        
        public const string Density_KilogramsPerLiter = "Density_KilogramsPerLiter";
        /// <summary>
        /// Pounds per cubic inch(lb/in^3).
        /// </summary>        
        public const string Density_PoundsPerCubicInch = "Density_PoundsPerCubicInch";
        /// <summary>
        /// Pounds per cubic foot(lb/ft^3).
        /// </summary>        
        public const string Density_PoundsPerCubicFoot = "Density_PoundsPerCubicFoot";
        /// <summary>
        /// Pounds per cubic yard(lb/yd^3).
        /// </summary>        
        public const string Density_PoundsPerCubicYard = "Density_PoundsPerCubicYard";
        /// <summary>
        /// US Pounds per gallon(lb/gal).
        /// </summary>        
        public const string Density_PoundsPerGallonUS = "Density_PoundsPerGallonUS";
        /// <summary>
        /// UK Pounds per gallon(lb/gal).
        /// </summary>        
        public const string Density_PoundsPerGallonUK = "Density_PoundsPerGallonUK";
        /// <summary>
        /// Ounces per cubic inch(oz/in3).
        /// </summary>        
        public const string Density_OuncesPerCubicInch = "Density_OuncesPerCubicInch";
        /// <summary>
        /// Ounces per cubic foot(oz/ft3).
        /// </summary>        
        public const string Density_OuncesPerCubicFoot = "Density_OuncesPerCubicFoot";
        /// <summary>
        /// Ounces per cubic yard(oz/yd3).
        /// </summary>        
        public const string Density_OuncesPerCubicYard = "Density_OuncesPerCubicYard";
        /// <summary>
        /// US Ounces per gallon(oz/gal).
        /// </summary>        
        public const string Density_OuncesPerGallonUS = "Density_OuncesPerGallonUS";
        /// <summary>
        /// UK Ounces per gallon(oz/gal).
        /// </summary>        
        public const string Density_OuncesPerGallonUK = "Density_OuncesPerGallonUK";
        /// <summary>
        /// Grams per second(g/s).
        /// </summary>
        public const string MassFlowRate_GramsPerSecond = "MassFlowRate_GramsPerSecond";
        /// <summary>
        /// Grams per minute(g/min).
        /// </summary>
        public const string MassFlowRate_GramsPerMinute = "MassFlowRate_GramsPerMinute";
        /// <summary>
        /// Grams per hour(g/h).
        /// </summary>
        public const string MassFlowRate_GramsPerHour = "MassFlowRate_GramsPerHour";
        /// <summary>
        /// Kilograms per second(kg/s).
        /// </summary>
        public const string MassFlowRate_KilogramsPerSecond = "MassFlowRate_KilogramsPerSecond";
        /// <summary>
        /// Kilograms per minute(kg/min).
        /// </summary>
        public const string MassFlowRate_KilogramsPerMinute = "MassFlowRate_KilogramsPerMinute";
        /// <summary>
        /// Kilograms per hour(kg/h).
        /// </summary>
        public const string MassFlowRate_KilogramsPerHour = "MassFlowRate_KilogramsPerHour";
        /// <summary>
        /// US Ounces per second(oz/s).
        /// </summary>
        public const string MassFlowRate_OuncesPerSecond = "MassFlowRate_OuncesPerSecond";
        /// <summary>
        /// US Ounces per minute(oz/min).
        /// </summary>
        public const string MassFlowRate_OuncesPerMinute = "MassFlowRate_OuncesPerMinute";
        /// <summary>
        /// US Ounces per hour(oz/h).
        /// </summary>
        public const string MassFlowRate_OuncesPerHour = "MassFlowRate_OuncesPerHour";
        /// <summary>
        /// US Pounds per second(lb/s).
        /// </summary>
        public const string MassFlowRate_PoundsPerSecond = "MassFlowRate_PoundsPerSecond";
        /// <summary>
        /// US Pounds per minute(lb/min).
        /// </summary>
        public const string MassFlowRate_PoundsPerMinute = "MassFlowRate_PoundsPerMinute";
        /// <summary>
        /// US Pounds per hour(lb/h).
        /// </summary>
        public const string MassFlowRate_PoundsPerHour = "MassFlowRate_PoundsPerHour";
        /// <summary>
        /// Cubic millimeters per second(mm3/s).
        /// </summary>
        public const string VolumeFlowRate_CubicMillimetersPerSecond = "VolumeFlowRate_CubicMillimetersPerSecond";
        /// <summary>
        /// Cubic millimeters per minute(mm3/min).
        /// </summary>
        public const string VolumeFlowRate_CubicMillimetersPerMinute = "VolumeFlowRate_CubicMillimetersPerMinute";
        /// <summary>
        /// Cubic Millimeters per hour(mm3/h).
        /// </summary>
        public const string VolumeFlowRate_CubicMillimetersPerHour = "VolumeFlowRate_CubicMillimetersPerHour";
        /// <summary>
        /// Cubic centimeters per second(cm3/s).
        /// </summary>        
        public const string VolumeFlowRate_CubicCentimetersPerSecond = "VolumeFlowRate_CubicCentimetersPerSecond";
        /// <summary>
        /// Cubic centimeters per minute(cm3/min).
        /// </summary>        
        public const string VolumeFlowRate_CubicCentimetersPerMinute = "VolumeFlowRate_CubicCentimetersPerMinute";
        /// <summary>
        /// Cubic centimeters per hour(cm3/h).
        /// </summary>        
        public const string VolumeFlowRate_CubicCentimetersPerHour = "VolumeFlowRate_CubicCentimetersPerHour";
        /// <summary>
        /// Cubic meters per second(m3/s).
        /// </summary>
        public const string VolumeFlowRate_CubicMetersPerSecond = "VolumeFlowRate_CubicMetersPerSecond";
        /// <summary>
        /// Cubic meters per minute(m3/min).
        /// </summary>
        public const string VolumeFlowRate_CubicMetersPerMinute = "VolumeFlowRate_CubicMetersPerMinute";
        /// <summary>
        /// Cubic meters per hour(m3/h).
        /// </summary>
        public const string VolumeFlowRate_CubicMetersPerHour = "VolumeFlowRate_CubicMetersPerHour";
        /// <summary>
        /// Milliliters per second(mL/s).
        /// </summary>
        public const string VolumeFlowRate_MillilitersPerSecond = "VolumeFlowRate_MillilitersPerSecond";
        /// <summary>
        /// Milliliters per minute(mL/min).
        /// </summary>
        public const string VolumeFlowRate_MillilitersPerMinute = "VolumeFlowRate_MillilitersPerMinute";
        /// <summary>
        /// Milliliters per hour(mL/h).
        /// </summary>
        public const string VolumeFlowRate_MillilitersPerHour = "VolumeFlowRate_MillilitersPerHour";
        /// <summary>
        /// Liters per second(L/s).
        /// </summary>        
        public const string VolumeFlowRate_LitersPerSecond = "VolumeFlowRate_LitersPerSecond";
        /// <summary>
        /// Liters per minute(L/min).
        /// </summary>        
        public const string VolumeFlowRate_LitersPerMinute = "VolumeFlowRate_LitersPerMinute";
        /// <summary>
        /// Liters per hour(L/h).
        /// </summary>        
        public const string VolumeFlowRate_LitersPerHour = "VolumeFlowRate_LitersPerHour";
        /// <summary>
        /// Cubic inches per second(in3/s).
        /// </summary>        
        public const string VolumeFlowRate_CubicInchesPerSecond = "VolumeFlowRate_CubicInchesPerSecond";
        /// <summary>
        /// Cubic inches per minute(in3/min).
        /// </summary>        
        public const string VolumeFlowRate_CubicInchesPerMinute = "VolumeFlowRate_CubicInchesPerMinute";
        /// <summary>
        /// Cubic inches per hour(in3/h).
        /// </summary>        
        public const string VolumeFlowRate_CubicInchesPerHour = "VolumeFlowRate_CubicInchesPerHour";
        /// <summary>
        /// Cubic Feet per second(ft3/s).
        /// </summary>        
        public const string VolumeFlowRate_CubicFeetPerSecond = "VolumeFlowRate_CubicFeetPerSecond";
        /// <summary>
        /// Cubic Feet per minute(ft3/m).
        /// </summary>        
        public const string VolumeFlowRate_CubicFeetPerMinute = "VolumeFlowRate_CubicFeetPerMinute";
        /// <summary>
        /// Cubic Feet per hour(ft3/h).
        /// </summary>        
        public const string VolumeFlowRate_CubicFeetPerHour = "VolumeFlowRate_CubicFeetPerHour";
        /// <summary>
        /// US gallons per second(gal/s).
        /// </summary>        
        public const string VolumeFlowRate_GallonsUSPerSecond = "VolumeFlowRate_GallonsUSPerSecond";
        /// <summary>
        /// UK gallons per second(gal/s).
        /// </summary>      
        public const string VolumeFlowRate_GallonsUKPerSecond = "VolumeFlowRate_GallonsUKPerSecond";
        /// <summary>
        /// US gallons per minute(gal/m).
        /// </summary>        
        public const string VolumeFlowRate_GallonsUSPerMinute = "VolumeFlowRate_GallonsUSPerMinute";
        /// <summary>
        /// UK gallons per minute(gal/m).
        /// </summary>        
        public const string VolumeFlowRate_GallonsUKPerMinute = "VolumeFlowRate_GallonsUKPerMinute";
        /// <summary>
        /// US gallons per hour(gal/h).
        /// </summary>        
        public const string VolumeFlowRate_GallonsUSPerHour = "VolumeFlowRate_GallonsUSPerHour";
        /// <summary>
        /// UK gallons per hour(gal/h).
        /// </summary>        
        public const string VolumeFlowRate_GallonsUKPerHour = "VolumeFlowRate_GallonsUKPerHour";
        /// <summary>
        /// US Miles per gal(mi/gal).
        /// </summary>       
        public const string FuelEconomy_MilesPerGallonUS = "FuelEconomy_MilesPerGallonUS";
        /// <summary>
        /// UK Miles per gal(mi/gal).
        /// </summary>        
        public const string FuelEconomy_MilesPerGallonUK = "FuelEconomy_MilesPerGallonUK";
        /// <summary>
        /// Kilometers per liter(km/L).
        /// </summary>
        public const string FuelEconomy_KilometersPerLiter = "FuelEconomy_KilometersPerLiter";
        /// <summary>
        /// Liters per 100 kilometers(L/100km).
        /// </summary>
        public const string FuelEconomy_LitersPer100Kilometers = "FuelEconomy_LitersPer100Kilometers";
        /// <summary>
        /// US Gallons per 100 Miles(gal/100mi).
        /// </summary>
        public const string FuelEconomy_GallonsUSPer100Miles = "FuelEconomy_GallonsUSPer100Miles";
        /// <summary>
        /// UK Gallons per 100 Miles(gal/100mi).
        /// </summary>
        public const string FuelEconomy_GallonsUKPer100Miles = "FuelEconomy_GallonsUKPer100Miles";
        /// <summary>
        /// Millivolts(mV).
        /// </summary>       
        public const string Voltage_Millivolts = "Voltage_Millivolts";
        /// <summary>
        /// Volts(V).
        /// </summary>        
        public const string Voltage_Volts = "Voltage_Volts";
        /// <summary>
        /// Microamps(µA).
        /// </summary>        
        public const string Current_Microamps = "Current_Microamps";
        /// <summary>
        /// Milliamps(mA).
        /// </summary>        
        public const string Current_Milliamps = "Current_Milliamps";
        /// <summary>
        /// Amps(A)
        /// </summary>        
        public const string Current_Amps = "Current_Amps";
        /// <summary>
        /// Ohms(Ω).
        /// </summary>        
        public const string Resistance_Ohms = "Resistance_Ohms";
        /// <summary>
        /// MegaOhms(MΩ).
        /// </summary>        
        public const string Resistance_MegaOhms = "Resistance_MegaOhms";
        /// <summary>
        /// Farads(F).
        /// </summary>
        public const string Capacitance_Farads = "Capacitance_Farads";
        /// <summary>
        /// Coulombs(C).
        /// </summary>       
        public const string ElectricCharge_Coulombs = "ElectricCharge_Coulombs";
        /// <summary>
        /// MilliampHours(mAh).
        /// </summary>        
        public const string ElectricCharge_MilliampHours = "ElectricCharge_MilliampHours";
        /// <summary>
        /// AmpHours(Ah).
        /// </summary>        
        public const string ElectricCharge_AmpHours = "ElectricCharge_AmpHours";
        /// <summary>
        /// Hertz(Hz).
        /// </summary>       
        public const string Frequency_Hertz = "Frequency_Hertz";
        /// <summary>
        /// Kilohertz(kHz).
        /// </summary>        
        public const string Frequency_Kilohertz = "Frequency_Kilohertz";
        /// <summary>
        /// Megahertz.
        /// </summary>        
        public const string Frequency_Megahertz = "Frequency_Megahertz";
        /// <summary>
        /// Gigahertz.
        /// </summary>        
        public const string Frequency_Gigahertz = "Frequency_Gigahertz";

    }
}
