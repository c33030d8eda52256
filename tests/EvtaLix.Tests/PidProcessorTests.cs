/*
 * Checks PidProcessor on top of the loaded module PID data: which keys a gauge needs, and the
 * scaled PID item sent for it. The scaling text is a "|"-separated chain of steps, and the gauge's
 * unit conversion is appended to the module's own steps. Boost and boost-vacuum gauges also get a
 * barometric correction. It comes from a vehicle baro PID when one exists, a fixed value for the
 * boost-vacuum PID, or the saved default baro otherwise. Each test reloads the module list first,
 * because PidData holds it as shared state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrariNix;
using File_IO;
using ModulePidData;
using Xamarin.Forms;
using Xunit;

namespace EvtaLix.Tests
{
    // PidProcessor on the module PID data: the PIDs a gauge needs and the PID item sent for it, scaled into the gauge's unit.
    [Collection("App state")]
    public class PidProcessorTests
    {
        /// <summary>
        /// Shared with PidDataTests, so both classes build gauges the same way.
        /// </summary>
        internal static NodeData Gauge(string model) => new NodeData(NODE_TYPE.DISPLAY_GAUGE, new byte[] { 0, 0, 0, 0, 1, 2 }, model);

        [Fact]
        public void ScaledItem_GetsTheConversionIntoTheGaugesUnit_OnACopy()
        {
            PidData.LoadPidsForModules(new List<string>());
            NodeData egt = Gauge("9145-T"); // degrees F; generic OBD-II catalyst temperature is in degrees C
            // Worked example: raw 1000 gives 1000*0.1-40 = 60 °C, and the appended *1.0, *1.8,
            // +32.0 turn that into 140 °F.
            PidDataItem scaled = PidProcessor.GetPidDataItemByKeyScaledForNode(10016, egt);
            Assert.Equal("*0.1|+-40.0|*1.0|*1.8|+32.0", scaled.scalinginfo);
            Assert.Equal(10016u, scaled.pidkey);
            // The base item keeps its own scaling, so the conversion is applied to a copy.
            Assert.Equal("*0.1|+-40.0", PidData.GetPidDataItemByKey(10016).scalinginfo);
            Assert.Equal(new List<uint> { 10016 }, PidProcessor.GetRequiredPids(egt, 10016));
        }

        [Fact]
        public void BoostGauge_MarksItsPidForBaro_AndPullsInTheVehiclesBaroPid()
        {
            PidData.LoadPidsForModules(new List<string> { "fca-pcm-4101-009" }); // MAP 40001716, baro 40001714, both kPa
            // The boost gauge's key gains the 0x80000000 bit, and the vehicle's baro PID 40001714
            // is added after it. For "9159-T" a key that already has 0x40000000 keeps it.
            Assert.Equal(new List<uint> { 40001716u | 0x80000000u, 40001714 }, PidProcessor.GetRequiredPids(Gauge("9160-T"), 40001716));
            Assert.Equal(new List<uint> { 40001716u | 0x40000000u, 40001714 }, PidProcessor.GetRequiredPids(Gauge("9159-T"), 40001716u | 0x40000000u));

            NodeData boost = Gauge("9160-T");
            PidDataItem scaled = PidProcessor.GetPidDataItemByKeyScaledForNode(40001716, boost);
            Assert.Equal(40001716u | 0x80000000u, scaled.pidkey);
            // Scaling also writes the marked key back into the gauge's pidKey.
            Assert.Equal(scaled.pidkey, boost.pidKey);
            // /100 and *14.5038 turn kPa into psi, and the baro PID in kPa is subtracted after
            // conversion by 0.145038 psi per kPa.
            Assert.Equal("*0.2|/100.0|*14.5038|@expr:me+-(pid(40001714)*0.145038)", scaled.scalinginfo);
        }

        [Fact]
        public void BoostVacuumPid_GetsTheStaticBaro_WithoutBaroBitsOrBaroPid()
        {
            PidData.LoadPidsForModules(new List<string> { "fca-pcm-22A5-007" }); // 40000190: Engine_BoostVacuum in kPa
            NodeData boostVacuum = Gauge("9159-T");
            Assert.Equal(new List<uint> { 40000190 }, PidProcessor.GetRequiredPids(boostVacuum, 40000190));
            PidDataItem scaled = PidProcessor.GetPidDataItemByKeyScaledForNode(40000190, boostVacuum);
            Assert.Equal(40000190u, scaled.pidkey);
            // Here 100 kPa, as 14.5038 psi, is added instead of a live baro, and the key stays
            // unmarked.
            Assert.Equal("*0.2|/100.0|*14.5038|@expr:me+(100*0.145038)", scaled.scalinginfo);
        }

        [Fact]
        public void WithoutAVehicleBaroPid_TheSavedDefaultBaroIsSubtracted()
        {
            PidData.LoadPidsForModules(new List<string>()); // generic OBD-II only: its MAP, no baro PID needed
            // The generic MAP is marked, but no baro PID is added, because generic OBD-II offers
            // none.
            Assert.Equal(new List<uint> { 10051u | 0x80000000u }, PidProcessor.GetRequiredPids(Gauge("9160-T"), 10051));

            // AppSettings saves through IFileIO, so a file implementation is registered before the
            // setting is changed.
            DependencyService.Register<IFileIO, File_IO.Android.FileIO>();
            string dbv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dbv.bin");
            // Whatever dbv.bin held before is kept; the finally writes it back, or deletes a file
            // that did not exist, so the setting does not leak into other runs.
            byte[] kept = File.Exists(dbv) ? File.ReadAllBytes(dbv) : null;
            try
            {
                AppSettings.DefaultBaroValue = 13.5;
                // The saved default is already in psi, so it is subtracted times 1 rather than
                // through the kPa factor.
                Assert.Equal("*1.0|/100.0|*14.5038|@expr:me+-(13.5*1)", PidProcessor.GetPidDataItemByKeyScaledForNode(10051, Gauge("9160-T")).scalinginfo);
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(dbv, kept); else File.Delete(dbv);
            }
        }
    }
}
