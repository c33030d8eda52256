/*
 * Tests the static PidData store. Each test first calls LoadPidsForModules to set the module list,
 * then queries it. The shared collection keeps these tests from running in parallel with others
 * that use the same state.
 */
using System.Collections.Generic;
using System.Linq;
using ModulePidData;
using Xunit;

namespace EvtaLix.Tests
{
    // PidData: the PIDs offered for a gauge and the lookup by key.
    [Collection("App state")]
    public class PidDataTests
    {
        /// <summary>
        /// Formats each offered PID as "module: name key", so a whole list can be compared in
        /// order.
        /// </summary>
        static List<string> Offered(string model) =>
            PidData.GetPidListForNode(PidProcessorTests.Gauge(model)).Select(p => p.moduleName + ": " + p.pidName + " " + p.pidKey).ToList();

        [Fact]
        public void PidList_OffersGenericObdAlways_AndOnlyTheGaugesDataIds()
        {
            // With no modules loaded, only the generic OBD-II pressure is expected.
            PidData.LoadPidsForModules(new List<string>());
            Assert.Equal(new[] { "OBD-II: Intake manifold absolute pressure 10051" }, Offered("9160-T"));

            PidData.LoadPidsForModules(new List<string> { "fca-pcm", "fca-pcm-4101-009" }); // the catch-all id has no PID data
            // Assert.Equal compares sequences, so the OBD-II entry must come before the module's
            // entry.
            Assert.Equal(new[] { "OBD-II: Intake manifold absolute pressure 10051", "FCA PCM: Manifold Air Pressure 40001716" }, Offered("9160-T"));
            Assert.Equal(new[] { "FCA PCM: Engine Oil Pressure 40001715" }, Offered("9152-T"));

            // the thermistor oil temperature is the transmission's in each module that reads it
            PidData.LoadPidsForModules(new List<string> { "fca-pcm-61B4-002", "fca-pcm-61C0-003", "fca-pcm-61C1-001", "fca-pcm-61C2-001", "fca-pcm-61C3-000",
                "fca-pcm-61C4-000", "fca-pcm-61C5-000", "fca-pcm-2290-010", "fca-pcm-23A5-005", "fca-pcm-23B4-002" });
            // Ten modules are loaded, so one thermistor entry is expected from each.
            Assert.Equal(10, Offered("9157-T").Count(p => p.Contains("Thermistor Measured Oil Temperature")));
            Assert.DoesNotContain(Offered("9140-T"), p => p.Contains("Thermistor"));
        }

        [Fact]
        public void KeyLookup_SearchesEveryModule_AndGivesAnEmptyItemForAnUnknownKey()
        {
            PidData.LoadPidsForModules(new List<string>());
            // The lookup succeeds even with no modules loaded.
            Assert.Equal("Engine_BoostVacuum", PidData.GetPidDataItemByKey(40000190).dataid);
            // An unknown key must give an item with a zero key, not null.
            Assert.Equal(0u, PidData.GetPidDataItemByKey(12345).pidkey);
        }
    }
}
