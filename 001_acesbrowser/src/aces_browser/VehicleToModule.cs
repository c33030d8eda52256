/*
 * Looks up module names in a SQLite table from the vehicle and configuration ids the caller
 * supplies. GetModuleList builds its SQL with CreateQuery and runs it on the connection opened in
 * the constructor. It then splits each comma-separated Modules value into one list of distinct
 * names. CreateQuery groups ids by category label, maps each label to a column, and joins one
 * condition per non-empty category with AND. The connection stays open for the object's lifetime
 * and is closed in the finalizer.
 */
using System;
using System.Collections.Generic;
using SQLite;
using Xamarin.Forms;

namespace aces_browser
{
    public class VehicleToModule {
       
        static string TABLE_NAME = "_VEHICLE_MODULE_LIST_";

        /// <summary>
        /// CreateQuery filters on these columns, choosing one for each category label through
        /// keyLookup.
        /// </summary>
        static string COLUMN_VEHICLE_ID = "VehicleId";
        static string COLUMN_VEHICLE_TO_BED_CONFIG_ID = "VehicleToBedConfigId";
        static string COLUMN_VEHICLE_TO_BODY_STYLE_CONFIG_ID = "VehicleToBodyStyleConfigId";
        static string COLUMN_VEHICLE_TO_BRAKE_CONFIG_ID = "VehicleToBrakeConfigId";
        static string COLUMN_VEHICLE_TO_DRIVE_TYPE_ID = "VehicleToDriveTypeId";
        static string COLUMN_VEHICLE_TO_ENGINE_CONFIG_ID = "VehicleToEngineConfigId";
        static string COLUMN_VEHICLE_TO_MFR_BODY_CODE_ID = "VehicleToMfrBodyCodeId";
        static string COLUMN_VEHICLE_TO_SPRING_TYPE_ID = "VehicleToSpringTypeId";
        static string COLUMN_VEHICLE_TO_STEERING_CONFIG_ID = "VehicleToSteeringConfigId";
        static string COLUMN_VEHICLE_TO_TRANSMISSION_ID = "VehicleToTransmissionId";
        static string COLUMN_VEHICLE_TO_WHEEL_BASE_ID = "VehicleToWheelbaseId";

        static string COLUMN_MODULES = "Modules";
        static string COLUMN_VEHICLE_VARS = "VehicleVars";
        static string COLUMN_COMMENTS = "Comments";

        /// <summary>
        /// Native connection handle that GetModuleList reads through. It is opened in the
        /// constructor and closed in the finalizer.
        /// </summary>
        SQLitePCL.sqlite3 m_db;
        public VehicleToModule(string databaseFilepath) {
            SQLite.SQLite3.Open(databaseFilepath, out m_db);
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object, so the caller does not control
        /// when the connection closes.
        /// </summary>
        ~VehicleToModule() {
            SQLite.SQLite3.Close(m_db);
        }

        /// <summary>
        /// Adds the separator only when the string is non-empty. For example, "" with 5 gives "5",
        /// and "5" with 7 gives "5,7".
        /// </summary>
        private string AddIdToString(string idString, int newId) {
            if (!idString.Equals("")) {
                idString += ",";
            }
            idString += newId;
            return idString;
        }

        string CreateQuery(List<Dictionary<string, int>> vehicleIdList) {
            // One id list per known category label. Keys outside this set are ignored by the check
            // below.
            Dictionary<string, List<int>> idLookup = new Dictionary<string, List<int>>() {
                { "Vehicle", new List<int>() },
                { "Vehicle To Bed Config", new List<int>() },
                { "Vehicle To Body Style Config", new List<int>() },
                { "Vehicle To Brake Config", new List<int>() },
                { "Vehicle To Drive Type", new List<int>() },
                { "Vehicle To Engine Config", new List<int>() },
                { "Vehicle To Manufacturer Body Code", new List<int>() },
                { "Vehicle To Spring Type Config", new List<int>() },
                { "Vehicle To Steering Config", new List<int>() },
                { "Vehicle To Transmission", new List<int>() },
                { "Vehicle To Wheelbase", new List<int>() }
            };


            foreach (Dictionary<string, int> vehicleMap in vehicleIdList) {
                foreach (KeyValuePair<string, int> entry in vehicleMap) {
                    // Repeated ids are kept once. For example, two maps that both hold "Vehicle" =
                    // 12 leave a single 12.
                    if (idLookup.ContainsKey(entry.Key) && !idLookup[entry.Key].Contains(entry.Value)) {
                        idLookup[entry.Key].Add(entry.Value);
                    }
                }
            }

            // Needs the same keys as idLookup, because every label that has ids is looked up here
            // with the indexer.
            Dictionary<string, string> keyLookup = new Dictionary<string, string>() {
                { "Vehicle", COLUMN_VEHICLE_ID },
                { "Vehicle To Bed Config", COLUMN_VEHICLE_TO_BED_CONFIG_ID },
                { "Vehicle To Body Style Config", COLUMN_VEHICLE_TO_BODY_STYLE_CONFIG_ID },
                { "Vehicle To Brake Config", COLUMN_VEHICLE_TO_BRAKE_CONFIG_ID  },
                { "Vehicle To Drive Type", COLUMN_VEHICLE_TO_DRIVE_TYPE_ID },
                { "Vehicle To Engine Config", COLUMN_VEHICLE_TO_ENGINE_CONFIG_ID},
                { "Vehicle To Manufacturer Body Code", COLUMN_VEHICLE_TO_MFR_BODY_CODE_ID },
                { "Vehicle To Spring Type Config", COLUMN_VEHICLE_TO_SPRING_TYPE_ID },
                { "Vehicle To Steering Config", COLUMN_VEHICLE_TO_STEERING_CONFIG_ID },
                { "Vehicle To Transmission", COLUMN_VEHICLE_TO_TRANSMISSION_ID },
                { "Vehicle To Wheelbase", COLUMN_VEHICLE_TO_WHEEL_BASE_ID }
            };

            string query = @"SELECT DISTINCT " + COLUMN_MODULES + " FROM " + TABLE_NAME + " WHERE ";
            int queryCount = 0;

            foreach (KeyValuePair<string, List<int>> entry in idLookup)
            {
                // A category with no ids adds no condition, so that column is not filtered.
                if (entry.Value.Count == 0) {
                    continue;
                }

                if (queryCount != 0) {
                    query += " AND ";
                }

                string idStr = string.Join(",", entry.Value.ToArray());
                // A NULL column also matches, so a row that leaves a column empty applies to any
                // id. For example, Vehicle ids 3 and 8 give "(VehicleId IN (3,8) OR VehicleId IS
                // NULL)".
                query += "(" + keyLookup[entry.Key] + " IN (" + idStr + ") OR " +
                    keyLookup[entry.Key] + " IS NULL)";

                queryCount++;
            }


            return query;
        }

        public List<string> GetModuleList(List<Dictionary<string, int>> vehicleIdList) {
            string query = CreateQuery(vehicleIdList);
            var dbPrepare = SQLite.SQLite3.Prepare2(m_db, query);
            var dbResult = SQLite.SQLite3.Step(dbPrepare);
            List<string> result = new List<string>();

            // Step returns Row while rows remain. Any other result ends the loop.
            while (dbResult == SQLite.SQLite3.Result.Row) {
                string modules = SQLite.SQLite3.ColumnString(dbPrepare, 0);
                // DISTINCT only removes identical whole strings, so the Contains check below
                // removes names repeated across rows and keeps first-seen order.
                string[] moduleStrings = modules.Split(new char[] { ',' });

                for (int i = 0; i < moduleStrings.Length; i++) {
                    if (!result.Contains(moduleStrings[i])) {
                        result.Add(moduleStrings[i]);
                    }
                }

                dbResult = SQLite.SQLite3.Step(dbPrepare);
            }

            // Releases the prepared statement. Its result code is not used.
            dbResult = SQLite.SQLite3.Finalize(dbPrepare);
            return result;
        }
    }
}
