/*
 * Turns a pair of unit ids into scaling text. GetScalingInfoFor joins the two pipe-separated step
 * strings from the UNIT_CONVERSIONS table. GetExprScalingInfoFor folds those steps into one
 * multiply-and-add suffix, and getUserStringForUnitId gives short display labels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ModulePidData
{
	public static class UnitConversion
	{
		static Dictionary<string, string> userStrings = new Dictionary<string, string> {
			{ "Pressure_PoundsPerSquareInch", "psi" },
			{ "Temperature_DegreesFahrenheit", "°F" },
			{ "RotationalSpeed_RevolutionsPerMinute", "RPM" },
			{ "Ratio_ToOnePartGasoline", "AFR" },
		};

		// scalinginfo steps (UNIT_CONVERSIONS): from-unit to base, then base to to-unit, e.g. "|/100.0|*14.5038"; "" if a unit is unknown or the categories differ
		public static string GetScalingInfoFor(string fromUnit, string toUnit)
		{
			UNIT_CONVERSION from = UNIT_CONVERSIONS.Conversions.Find(c => c.id == fromUnit);
			UNIT_CONVERSION to = UNIT_CONVERSIONS.Conversions.Find(c => c.id == toUnit);
			if (from == null || to == null || from.category != to.category)
			{
				return "";
			}
			return from.convert_to_base + to.convert_from_base;
		}

		// the same steps as an arithmetic tail "*a+b" that holds after any operand, e.g. "(100" + "*0.145038" + ")"
		public static string GetExprScalingInfoFor(string fromUnit, string toUnit)
		{
			string steps = GetScalingInfoFor(fromUnit, toUnit);
			// Only '*', '/' and '+' steps can be folded, so a pair whose steps contain '@' yields
			// "".
			if (steps == "" || steps.Contains("@"))
			{
				return "";
			}
			// Keeps the result as x*a+b: '*k' and '/k' scale both terms, while '+k' adds to b. For
			// example, "|+10|*2" gives a=2 and b=20, which is written as "*2+20".
			double a = 1.0, b = 0.0;
			foreach (string step in steps.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				double k = double.Parse(step.Substring(1), CultureInfo.InvariantCulture);
				switch (step[0])
				{
					case '*': a *= k; b *= k; break;
					case '/': a /= k; b /= k; break;
					case '+': b += k; break;
				}
			}
			// G15 with the invariant culture keeps a dot decimal point and writes at most 15
			// significant digits.
			string expr = "*" + a.ToString("G15", CultureInfo.InvariantCulture);
			return b == 0.0 ? expr : expr + "+" + b.ToString("G15", CultureInfo.InvariantCulture);
		}

		public static string getUserStringForUnitId(string unitId)
		{
			return unitId != null && userStrings.ContainsKey(unitId) ? userStrings[unitId] : "";
		}
	}
}
