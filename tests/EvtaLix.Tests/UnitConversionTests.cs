/*
 * Checks UnitConversion's step strings by running them through a small local evaluator, and checks
 * its expression form by evaluating it with DataTable.Compute.
 */
using System;
using System.Data;
using System.Globalization;
using ModulePidData;
using Xunit;

namespace EvtaLix.Tests
{
    // UnitConversion: scalinginfo steps from a PID's unit into a gauge's unit (UNIT_CONVERSIONS).
    public class UnitConversionTests
    {
        static double Apply(string steps, double value)
        {
            // Each step is an operator character followed by an invariant-culture number. The
            // leading '|' produces an empty entry, which is dropped. For example,
            // "|*1.0|*1.8|+32.0" applied to 100 gives 100 × 1.0 × 1.8 + 32 = 212.
            foreach (string step in steps.Split('|', StringSplitOptions.RemoveEmptyEntries))
            {
                double k = double.Parse(step.Substring(1), CultureInfo.InvariantCulture);
                // Any operator other than '*' or '/' is treated as addition.
                value = step[0] == '*' ? value * k : step[0] == '/' ? value / k : value + k;
            }
            return value;
        }

        [Fact]
        public void Steps_GoToTheBaseUnitThenToTheTarget_InEachCategory()
        {
            // The *1.0 step takes Celsius to the base unit, and the remaining steps go from base
            // to Fahrenheit.
            Assert.Equal("|*1.0|*1.8|+32.0", UnitConversion.GetScalingInfoFor("Temperature_DegreesCelsius", "Temperature_DegreesFahrenheit"));
            // The last argument compares to 6 decimal places.
            Assert.Equal(100.0, Apply(UnitConversion.GetScalingInfoFor("Temperature_DegreesFahrenheit", "Temperature_DegreesCelsius"), 212.0), 6);
            Assert.Equal(14.5038, Apply(UnitConversion.GetScalingInfoFor("Pressure_KiloPascals", "Pressure_PoundsPerSquareInch"), 100.0), 6);
            Assert.Equal(29.53, Apply(UnitConversion.GetScalingInfoFor("Pressure_Millibar", "Pressure_InchesOfMercury"), 1000.0), 6);
            Assert.Equal(14.7, Apply(UnitConversion.GetScalingInfoFor("Ratio_Lambda", "Ratio_ToOnePartGasoline"), 1.0), 6);
        }

        [Fact]
        public void Steps_AreEmpty_ForAnUnknownUnitOrAnotherCategory()
        {
            Assert.Equal("", UnitConversion.GetScalingInfoFor("Pressure_KiloPascals", "Temperature_DegreesFahrenheit"));
            // A null target yields an empty string rather than an exception.
            Assert.Equal("", UnitConversion.GetScalingInfoFor("Pressure_KiloPascals", null));
        }

        [Fact]
        public void ExprForm_ConvertsTheWholeOperandBeforeIt()
        {
            double Eval(string expr) => Convert.ToDouble(new DataTable().Compute(expr, ""));
            // The expression form is appended right after the operand and closed inside the
            // parentheses, so 212 as a whole must come out as 100.
            Assert.Equal(100.0, Eval("(212" + UnitConversion.GetExprScalingInfoFor("Temperature_DegreesFahrenheit", "Temperature_DegreesCelsius") + ")"), 6);
            Assert.Equal(14.5038, Eval("(100" + UnitConversion.GetExprScalingInfoFor("Pressure_KiloPascals", "Pressure_PoundsPerSquareInch") + ")"), 6);
        }
    }
}
