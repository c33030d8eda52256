/*
 * Builds each step's option list from a read-only SQLite ACES database and keeps the chosen id and
 * text for each step. Every list query shares one eight-table join, filtered by the ids chosen at
 * earlier steps. m_count counts the leading steps that hold a choice. SetSelection moves it just
 * past the step it writes, GetPreviousUserSelector steps it back, and every reader ignores entries
 * beyond it. GetUserSelectionList writes those choices as tab-separated lines that
 * LoadUserSelectionList replays.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace aces_browser
{
    // Walks the user through Year -> Make -> Model -> Sub Model -> Engine Liters of an ACES database,
    // each list narrowed by the choices made before it.
    public class AcesSelector
    {
        /// <summary>
        /// Index i of these four arrays describes step i: its name, id column, shown column and
        /// sort order. A new step needs the same index in all four.
        /// </summary>
        static readonly string[] SELECTORS = { "Year", "Make", "Model", "Sub Model", "Engine Liters" };
        static readonly string[] ID_COLUMNS = { "bv.YearID", "mk.MakeID", "md.ModelID", "sm.SubModelID", "eb.EngineBaseID" };
        static readonly string[] VALUE_COLUMNS = { "CAST(bv.YearID AS TEXT)", "mk.MakeName", "md.ModelName", "sm.SubModelName", "eb.Liter" };
        static readonly string[] ORDERS = { "bv.YearID DESC", "mk.MakeName", "md.ModelName", "sm.SubModelName", "eb.Liter" };

        /// <summary>
        /// Gives one row per vehicle and engine config. The inner joins drop rows that lack a make,
        /// model, sub model or engine base.
        /// </summary>
        const string FROM = " FROM VehicleToEngineConfig vtec" +
            " JOIN Vehicle v ON v.VehicleID = vtec.VehicleID" +
            " JOIN BaseVehicle bv ON bv.BaseVehicleID = v.BaseVehicleID" +
            " JOIN Make mk ON mk.MakeID = bv.MakeID" +
            " JOIN Model md ON md.ModelID = bv.ModelID" +
            " JOIN SubModel sm ON sm.SubModelID = v.SubModelID" +
            " JOIN EngineConfig ec ON ec.EngineConfigID = vtec.EngineConfigID" +
            " JOIN EngineBase eb ON eb.EngineBaseID = ec.EngineBaseID";

        class Option { public int Id { get; set; } public string Value { get; set; } }
        class Core { public int VehicleID { get; set; } public int VehicleToEngineConfigID { get; set; } }

        SQLiteConnection m_db;
        int[] m_ids = new int[SELECTORS.Length];
        string[] m_values = new string[SELECTORS.Length];
        int m_count; // selections made, in SELECTORS order

        public AcesSelector(string dbPath)
        {
            m_db = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly);
        }

        public string GetNextUserSelector()
        {
            return m_count < SELECTORS.Length ? SELECTORS[m_count] : null;
        }

        public string GetPreviousUserSelector()
        {
            if (m_count == 0)
                return null;
            // With three choices made, this returns "Model" and leaves two, so Model's choice no
            // longer counts.
            m_count--;
            return SELECTORS[m_count];
        }

        public void SetSelection(string selector, int id, string value)
        {
            int i = Array.IndexOf(SELECTORS, selector);
            m_ids[i] = id;
            m_values[i] = value;
            // Choosing Make (i = 1) after all five steps sets m_count to 2, so the later steps
            // must be chosen again. An unknown selector gives -1, and the array write throws.
            m_count = i + 1;
        }

        public string GetSelectionForSelector(string selector)
        {
            int i = Array.IndexOf(SELECTORS, selector);
            return i >= 0 && i < m_count ? m_values[i] : "";
        }

        /// <summary>
        /// Adds one "= ?" term per leading step and adds its id to args in the same order. upTo 0
        /// gives no WHERE.
        /// </summary>
        string Where(int upTo, List<object> args)
        {
            string where = "";
            for (int i = 0; i < upTo; i++)
            {
                where += (i == 0 ? " WHERE " : " AND ") + ID_COLUMNS[i] + " = ?";
                args.Add(m_ids[i]);
            }
            return where;
        }

        public void GetListOfOptionsForSelector(string selector, out List<int> ids, out List<string> values)
        {
            int i = Array.IndexOf(SELECTORS, selector);
            var args = new List<object>();
            // Filters only by the chosen steps before this one, so re-listing Make with four
            // choices made uses just the year. DISTINCT collapses the many joined rows per value.
            string query = "SELECT DISTINCT " + ID_COLUMNS[i] + " AS Id, " + VALUE_COLUMNS[i] + " AS Value" + FROM +
                Where(Math.Min(i, m_count), args) + " ORDER BY " + ORDERS[i];
            ids = new List<int>();
            values = new List<string>();
            foreach (Option option in m_db.Query<Option>(query, args.ToArray()))
            {
                ids.Add(option.Id);
                values.Add(option.Value);
            }
        }

        // One entry per vehicle/engine configuration matching the choices, keyed as VehicleToModule expects.
        public void GetCoreSelectors(ref List<Dictionary<string, int>> coreSelectors)
        {
            var args = new List<object>();
            // Filters by every counted choice; with none made, it returns all vehicle and engine
            // config pairs.
            string query = "SELECT DISTINCT v.VehicleID, vtec.VehicleToEngineConfigID" + FROM + Where(m_count, args);
            foreach (Core core in m_db.Query<Core>(query, args.ToArray()))
            {
                coreSelectors.Add(new Dictionary<string, int> {
                    { "Vehicle", core.VehicleID },
                    { "Vehicle To Engine Config", core.VehicleToEngineConfigID }
                });
            }
        }

        // One line per selection made: selector, id and value, tab separated.
        public string GetUserSelectionList()
        {
            string list = "";
            for (int i = 0; i < m_count; i++)
                list += SELECTORS[i] + "\t" + m_ids[i] + "\t" + m_values[i] + "\n";
            return list;
        }

        public void LoadUserSelectionList(string list)
        {
            // The last line's step sets m_count. A line with fewer than three tab fields, or with
            // a non-numeric id, throws.
            m_count = 0;
            foreach (string line in list.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split('\t');
                SetSelection(parts[0], int.Parse(parts[1]), parts[2]);
            }
        }
    }
}
