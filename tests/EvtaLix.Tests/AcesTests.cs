/*
 * Drives AcesSelector through the vehicle choice one selector at a time, against the ACES.db
 * beside the test binaries. It checks the option lists, stepping back, saving and reloading a
 * selection, and the modules that VehicleToModule finds in dlvehicle.db for the core selectors a
 * selection yields. Select replays picks through GetNextUserSelector, GetListOfOptionsForSelector
 * and SetSelection in that order, so each pick is looked up in a list the earlier picks have
 * already narrowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using aces_browser;
using Xunit;

namespace EvtaLix.Tests
{
    // AcesSelector and VehicleToModule on the shipped ACES.db / dlvehicle.db (003_BrariNixDroid/Assets).
    public class AcesTests
    {
        /// <summary>
        /// Both databases are resolved against the folder the test assembly runs from, under
        /// Assets.
        /// </summary>
        static readonly string AcesDb = Path.Combine(AppContext.BaseDirectory, "Assets", "ACES.db");
        static readonly string VehicleDb = Path.Combine(AppContext.BaseDirectory, "Assets", "dlvehicle.db");

        static List<string> Options(AcesSelector aces, string selector)
        {
            // The ids are dropped and the values come back in the selector's own order, which the
            // tests compare exactly.
            aces.GetListOfOptionsForSelector(selector, out List<int> ids, out List<string> values);
            return values;
        }

        static AcesSelector Select(params string[] picks)
        {
            var aces = new AcesSelector(AcesDb);
            foreach (string pick in picks)
            {
                string selector = aces.GetNextUserSelector();
                aces.GetListOfOptionsForSelector(selector, out List<int> ids, out List<string> values);
                // IndexOf gives -1 for a pick that is not offered, and ids[-1] then throws
                // ArgumentOutOfRangeException, so a misspelt or unavailable pick fails the test
                // here.
                int i = values.IndexOf(pick);
                // The id and the shown value are taken at the same index of the two parallel
                // lists.
                aces.SetSelection(selector, ids[i], values[i]);
            }
            return aces;
        }

        static List<string> Modules(AcesSelector aces)
        {
            var core = new List<Dictionary<string, int>>();
            // GetCoreSelectors fills the list passed by ref with dictionaries keyed by names such
            // as "Vehicle" and "Vehicle To Engine Config", and VehicleToModule matches those
            // against its own database.
            aces.GetCoreSelectors(ref core);
            return new VehicleToModule(VehicleDb).GetModuleList(core);
        }

        [Fact]
        public void Walk_NarrowsEachListByEarlierChoices_AndStepsBack()
        {
            var aces = new AcesSelector(AcesDb);
            // Before any pick there is nothing to step back to, and Year is the first selector
            // asked.
            Assert.Null(aces.GetPreviousUserSelector());
            Assert.Equal("Year", aces.GetNextUserSelector());
            Assert.Equal(new[] { "2017", "2016", "2010" }, Options(aces, "Year"));

            // Select starts a fresh selector, so the walk above is dropped.
            aces = Select("2016", "Ford");
            Assert.Equal("Model", aces.GetNextUserSelector());
            Assert.Equal(new[] { "F-150", "Mustang" }, Options(aces, "Model"));

            // Stepping back returns Make, clears its choice (the empty string below) and offers
            // every make for the chosen year again, not just the one picked.
            Assert.Equal("Make", aces.GetPreviousUserSelector());
            Assert.Equal(new[] { "Chevrolet", "Ford" }, Options(aces, "Make"));
            Assert.Equal("", aces.GetSelectionForSelector("Make"));

            aces.GetListOfOptionsForSelector("Make", out List<int> ids, out List<string> values);
            // Picking the first make instead narrows Model to a single model for that year.
            aces.SetSelection("Make", ids[0], values[0]);
            Assert.Equal(new[] { "Camaro" }, Options(aces, "Model"));
        }

        [Fact]
        public void Finish_EndsTheWalk_AndTheSavedListLoadsTheSameVehicle()
        {
            var aces = Select("2016", "Chevrolet", "Camaro", "SS", "6.2");
            // After the fifth pick no selector is left, and null marks the end of the walk.
            Assert.Null(aces.GetNextUserSelector());

            var loaded = new AcesSelector(AcesDb);
            // The saved list restores all five choices into a new selector without walking it.
            loaded.LoadUserSelectionList(aces.GetUserSelectionList());
            string shown = "";
            foreach (string selector in new[] { "Year", "Make", "Model", "Sub Model", "Engine Liters" })
                shown += loaded.GetSelectionForSelector(selector) + " ";
            Assert.Equal("2016 Chevrolet Camaro SS 6.2 ", shown);
            Assert.Equal(new[] { "gm-pcm-lt1-can" }, Modules(loaded));
        }

        [Fact]
        public void CoreSelectors_HoldEveryEngineConfigOfTheChoice()
        {
            var aces = Select("2010", "Chevrolet", "Camaro", "SS", "6.2");
            var core = new List<Dictionary<string, int>>();
            aces.GetCoreSelectors(ref core);

            // For 2010 the same choice matches two engine configurations of one vehicle: both
            // dictionaries share the Vehicle id, differ in engine config id, and the module list
            // covers both.
            Assert.Equal(2, core.Count);
            Assert.All(core, c => Assert.Equal(core[0]["Vehicle"], c["Vehicle"]));
            Assert.NotEqual(core[0]["Vehicle To Engine Config"], core[1]["Vehicle To Engine Config"]);
            Assert.Equal(new[] { "gm-pcm-ls3-can", "gm-pcm-l99-can", "gm-tcm-l99-can" }, Modules(aces));
        }

        [Fact]
        public void ModuleList_MatchesAnyEngineRows_ForTheFcaVehicle()
        {
            Assert.Equal(new[] { "fca-pcm" }, Modules(Select("2017", "Dodge", "Challenger", "SRT 392", "6.4")));
        }
    }
}
