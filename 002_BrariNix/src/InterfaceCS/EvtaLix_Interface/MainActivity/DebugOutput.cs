/*
 * Assembles a three-line diagnostic string from shared static state: where the loaded modules sit
 * in the module master list, the configured PID table, and the ECU IDs of the collected vehicle
 * identification entries. Other code fills the two public lists; this class only reads them.
 */
using System;
using System.Collections.Generic;

namespace BrariNix
{
    public static class DebugOutput
    {
        public static List<VehicleIdentificationData> FCA_VIDs = new List<VehicleIdentificationData>();
        public static List<string> LoadedModules = new List<string>();

        public static string GetDebugText()
        {
            return "1: " + GetModuleList_String() + "\n2: " + GetPID_String () + "\n3: " + GetFCA_VID_String () + "\n";
        }

        static string GetModuleList_String ()
        {
            string str = "";
            foreach (string module in LoadedModules)
            {
                int count = 0;
                foreach (ModulePidData.ModuleData md in (ModulePidData.ModuleMasterList.Modules))
                {
                    if (md.ModuleId == module)
                    {
                        // Prints the module's position in the master list, not its ID; a match at
                        // position 10 gives "0x000A, ". An ID listed more than once is printed
                        // once per match.
                        str += String.Format("0x{0:X4}, ", count);
                    }
                    count++;
                }
            }
            return str;
        }

        static string GetPID_String ()
        {
            string str = "";
            // A null table gives an empty second section rather than an exception.
            if (DataController._configuredPidTable != null)
            {
                foreach (uint pid in DataController._configuredPidTable)
                {
                    str += String.Format("0x{0:X08}, ", pid);
                }
            }
            return str;
        }

        static string GetFCA_VID_String ()
        {
            string str = "";
            foreach (VehicleIdentificationData vid in FCA_VIDs)
            {
                str += String.Format("0x{0:X4}, ", vid.ECU_ID);
            }
            return str;
        }
    }
}
