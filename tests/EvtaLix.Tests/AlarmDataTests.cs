/*
 * Checks AlarmData's default description and how its ExpressionParser reads, cycles and rewrites
 * the comparator and value of an alarm expression, including a display offset. It is in the "App
 * state" collection because it sets the static DataController.SelectedNode.
 */
using BrariNix;
using Xunit;

namespace EvtaLix.Tests
{
    // AlarmData and its ExpressionParser: the "pid(KEY)>value" text stored on the dongle.
    [Collection("App state")]
    public class AlarmDataTests
    {
        [Fact]
        public void NewAlarm_IsSolidGreaterThan50()
        {
            var alarm = new AlarmData();
            Assert.Equal("Solid > 50", alarm.Description());
            alarm.lightingmode = LIGHTING_MODE.FLASHING;
            Assert.Equal("Flashing > 50", alarm.Description());
        }

        [Fact]
        public void Parser_ReadsComparatorAndValue_AndCyclesTheComparators()
        {
            var parser = new AlarmData.ExpressionParser("pid(10051)>=32.5");
            Assert.Equal(">=", parser.CurrentComparitor());
            Assert.Equal(32.5, parser.Value());
            // NextComparitor cycles through >=, <=, > and <, and after three steps the description
            // shows < with the unchanged value.
            Assert.Equal("<=", parser.NextComparitor());
            Assert.Equal(">", parser.NextComparitor());
            Assert.Equal("<", parser.NextComparitor());
            Assert.Equal("< 32.5", parser.Description());
            Assert.Equal(-2.5, new AlarmData.ExpressionParser("pid(10051)<-2.5").Value());
        }

        [Fact]
        public void Offset_IsAppliedToShownValues_NotToTheStoredOne()
        {
            // 9159 gauges: the dongle compares absolute psi, the user sees and types values offset by -14.695
            var parser = new AlarmData.ExpressionParser("pid(10051)>30") { valueOffset = -14.695 };
            // The stored 30 is shown as 30 - 14.695 = 15.305; typing 5 stores 5 + 14.695 = 19.695,
            // which Expression writes once a node with that pid key is selected.
            Assert.Equal(15.305, parser.Value(), 6);
            parser.SetValue("5");
            Assert.Equal(5.0, parser.Value(), 6);
            DataController.SelectedNode = PidProcessorTests.Gauge("9159-T");
            DataController.SelectedNode.pidKey = 10051;
            Assert.Equal("pid(10051)>19.695", parser.Expression());
            // Text that is not a number leaves a shown value of 0.
            parser.SetValue("abc");
            Assert.Equal(0.0, parser.Value(), 6);
        }
    }
}
