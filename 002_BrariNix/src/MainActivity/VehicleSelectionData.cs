/*
 * Holds the user's vehicle choice, turns it into a list of modules, and loads their PIDs. The
 * choice is a serialized selection string that an AcesSelector parses. It comes either from a file
 * named after the dongle's address (loadSavedVehicleSelection) or from the caller when a new
 * choice is saved. Both paths fill the display strings and the core selectors, then call
 * loadPidsForVehicleSelection. That method maps the selection to module IDs and, for an "fca-pcm"
 * entry, replaces it with modules matched to ECU IDs read from the vehicle. Those IDs are cached
 * in a variant file together with the vehicle index. When communication fails, a message box
 * offers a retry that reruns the load on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using aces_browser;
using File_IO;
using ModulePidData;
using System.Threading.Tasks;

namespace BrariNix
{
    public class VehicleIdentificationData
    {
        public uint ECU_ID;
        public byte[] ECU_Address = new byte[4];
    }

    public static class VehicleSelectionData
    {
        /// <summary>
        /// Set to true by loading and by saving; nothing here sets it back to false.
        /// </summary>
        public static bool b_vehicle_selected;
        public const string SAVED_VEHICLE_FILE_NAME = "aces_selection.bin";
        public const string VEHICLE_VARIANT_FILE_NAME = "vehicle_variant.bin";

        private static string selectedYear;
        private static string selectedMake;
        private static string selectedModel;
        private static string selectedSubModel;
        private static string selectedEngineSize;

        public static string getSelectedVehicleString()
        {
            if (b_vehicle_selected)
            {
                // Each part except the engine size already ends in a space, so the result reads as
                // year, make, model, sub model and engine separated by single spaces.
                return selectedYear + selectedMake + selectedModel + selectedSubModel + selectedEngineSize;
            }
            else
            {
                return "Select Vehicle";
            }
        }

        static void setSelectedStrings (AcesSelector aces)
        {
            selectedYear = aces.GetSelectionForSelector("Year").Trim() + " ";
            selectedMake = aces.GetSelectionForSelector("Make").Trim() + " ";
            selectedModel = aces.GetSelectionForSelector("Model").Trim() + " ";
            selectedSubModel = aces.GetSelectionForSelector("Sub Model").Trim() + " ";
            selectedEngineSize = aces.GetSelectionForSelector("Engine Liters").Trim();
        }

        public static void loadSavedVehicleSelection()
        {
            List<Dictionary<string, int>> coreUserSelections = new List<Dictionary<string, int>>();
            // With no saved file, coreUserSelections stays empty and the load below still runs,
            // resolving to an empty module list.
            if (FileIO.FileExists(DataController.Dongle.str_address_for_file + SAVED_VEHICLE_FILE_NAME))
            {
                string savedselection = FileIO.LoadFile(DataController.Dongle.str_address_for_file + SAVED_VEHICLE_FILE_NAME);
                AcesSelector acesSelector = new AcesSelector(Globals.AcesDBFilePath);

                acesSelector.LoadUserSelectionList(savedselection);
                setSelectedStrings(acesSelector);
                acesSelector.GetCoreSelectors(ref coreUserSelections);
                b_vehicle_selected = true;
            }
            loadPidsForVehicleSelection(coreUserSelections);
        }

        public static bool saveVehicleSelection(string selection)
        {
            // In PID preview mode the selection is still applied in memory, but it is not written
            // to the file.
            b_vehicle_selected = true;
            if (!Globals.Pid_Preview_Mode)
            {
                FileIO.SaveFile(DataController.Dongle.str_address_for_file + SAVED_VEHICLE_FILE_NAME, selection);
            }
            AcesSelector acesSelector = new AcesSelector(Globals.AcesDBFilePath);
            acesSelector.LoadUserSelectionList(selection);
            setSelectedStrings(acesSelector);

            List<Dictionary<string, int>> coreUserSelections = new List<Dictionary<string, int>>();
            acesSelector.GetCoreSelectors(ref coreUserSelections);
            // Passing true makes GetFCA_ECU_List skip the cached variant file and use what the
            // vehicle reports now.
            return loadPidsForVehicleSelection(coreUserSelections, true);
        }

        static bool loadPidsForVehicleSelection (List<Dictionary<string, int>> selectedVehicle, bool savingSelection = false)
        {
            List<string> moduleList = new List<string>();
            // An empty selection skips the vehicle database, so there are no modules, and
            // CheckForChyrslerECU returns true.
            if (selectedVehicle.Count > 0)
            {
                moduleList = new VehicleToModule(Globals.VehicleDBFilePath).GetModuleList(selectedVehicle);
            }

            // May edit moduleList in place, swapping the generic fca-pcm entry for specific
            // modules.
            bool success = CheckForChyrslerECU(selectedVehicle, moduleList, savingSelection);
            if (!success)
            {
                // The retry reruns the whole load on a Task.Run thread. This call does not wait
                // for it: it goes on to load PIDs for the current moduleList and returns false.
                Globals.MessageBox.Show("Failed to communicate with vehicle. Make sure the vehicle is on and the EvtaLix device is connected.\n" + DataController.LastErrorDescription(), Lang.STR_CANCEL, Lang.STR_RETRY, (string _choice) =>
                {
                    if (_choice == Lang.STR_RETRY)
                    {
                        Task.Run(() =>
                        {
                            loadPidsForVehicleSelection(selectedVehicle, savingSelection);
                        });
                    }
                });
            }

            // Runs even after a failure, so the PIDs are loaded for whatever moduleList holds at
            // this point.
            DebugOutput.LoadedModules = moduleList;

            PidData.LoadPidsForModules(moduleList);
            return success;
        }

        static bool CheckForChyrslerECU (List<Dictionary<string, int>> selectedVehicle, List<string> moduleList, bool savingSelection)
        {
            List<string> new_fca_modules = new List<string>();
            // Only the first entry starting with "fca-pcm" is handled, because both branches
            // return at once.
            for (int i = 0; i < moduleList.Count; i++)
            {
                if (moduleList[i].StartsWith("fca-pcm"))
                {
                    bool success = GetFCA_ECU_List(selectedVehicle, savingSelection, new_fca_modules);
                    if (success)
                    {
                        // The generic entry is removed before the specific modules are appended at
                        // the end, so indices shift only after use.
                        moduleList.RemoveAt(i); //remove the 'fca-pcm' from the list because it is only a generic, catch-all, module
                        moduleList.AddRange(new_fca_modules);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        static bool GetFCA_ECU_List (List<Dictionary<string, int>> selectedVehicle, bool savingSelection, List<string> new_module_list)
        {
            Globals.WaitingBox.Show(Lang.STR_COMMUNICATING_WITH_VEHICLE);
            // This call waits for the vehicle's answer while the waiting box is shown, and the box
            // is hidden as soon as it returns.
            List<VehicleIdentificationData> vehicle_id_data_list = DataController.getVehicleIdentification(AMP_IDENTIFICATION_TYPE.CHRYSLER_VARIANT);
            Globals.WaitingBox.Hide(null);

            // The cache is reused only if all of these hold: the call is not saving, the file
            // exists, its vehicle index matches, and the fresh read either equals the saved list
            // or is empty.
            if (!savingSelection)
            {
                if (FileIO.FileExists(DataController.Dongle.str_address_for_file + VEHICLE_VARIANT_FILE_NAME))
                {
                    List<VehicleIdentificationData> saved_VIDs = FileStringToVIDs(FileIO.LoadFile(DataController.Dongle.str_address_for_file + VEHICLE_VARIANT_FILE_NAME), out uint vehicle);
                    if (vehicle == GetVehicleIndex(selectedVehicle))
                    {
                        if (saved_VIDs.SequenceEqual(vehicle_id_data_list) || vehicle_id_data_list.Count < 1)
                        {
                            if (saved_VIDs.Count > 0)
                            {
                                DebugOutput.FCA_VIDs = saved_VIDs;
                                foreach (VehicleIdentificationData vid in saved_VIDs)
                                {
                                    string fca_module = GetFCA_ModuleString(vid);
                                    if (fca_module != null)
                                    {
                                        new_module_list.Add(fca_module);
                                    }
                                }
                                // If no saved ECU maps to a module, control falls through to the
                                // fresh-read path below.
                                if (new_module_list.Count > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // In preview mode nothing is written and the method returns false.
            if (!Globals.Pid_Preview_Mode)
            {
                if (vehicle_id_data_list.Count >= 1)
                {
                    // The saved format is "vehicle,address,id,address,id,…" with a trailing comma.
                    // Example: vehicle 42, address bytes 12 34 56 78 in hex, and ECU_ID 4660 give
                    // "42,305419896,4660,".
                    string saveStr = GetVehicleIndex(selectedVehicle) + ",";

                    DebugOutput.FCA_VIDs = vehicle_id_data_list;
                    foreach (VehicleIdentificationData vid in vehicle_id_data_list)
                    {
                        string fca_module = GetFCA_ModuleString (vid);
                        if (fca_module != null)
                        {
                            // Packs the four address bytes big-endian, in the same byte order
                            // FileStringToVIDs uses to unpack them.
                            uint ecu_address = (((uint)vid.ECU_Address[0]) << 24) + (((uint)vid.ECU_Address[1]) << 16) + (((uint)vid.ECU_Address[2]) << 8) + ((uint)vid.ECU_Address[3]);
                            // Only ECUs that map to a module are saved, while DebugOutput receives
                            // the full list.
                            saveStr += ecu_address + "," + vid.ECU_ID + ",";
                            new_module_list.Add(fca_module);
                        }
                    }
                    FileIO.SaveFile(DataController.Dongle.str_address_for_file + VEHICLE_VARIANT_FILE_NAME, saveStr);
                    // Returns true whenever at least one ECU was read, even if none of them mapped
                    // to a module.
                    return true;
                }
            }
            return false;
        }

        internal static string GetFCA_ModuleString (VehicleIdentificationData vid)
        {
            //load fca module from ECU ID number
            string ecu_address_str = string.Format("fca-pcm-{0:X4}", vid.ECU_ID);
            // Collects every module ID that starts with "fca-pcm-" followed by ECU_ID in at least
            // four uppercase hex digits. Example: ECU_ID 4660 gives the prefix "fca-pcm-1234".
            List<string> list_modules = new List<string>();
            for (int i = 0; i < ModuleMasterList.Modules.Count; i++)
            {
                if (ModuleMasterList.Modules[i].ModuleId.StartsWith(ecu_address_str))
                {
                    list_modules.Add(ModuleMasterList.Modules[i].ModuleId);
                }
            }
            // After sorting, the last ID in List.Sort's default string order is returned, or null
            // if nothing matched.
            list_modules.Sort();
            if (list_modules.Count > 0)
            {
                return list_modules[list_modules.Count - 1];
            }
            else
            {
                return null;
            }
        }

        internal static List<VehicleIdentificationData> FileStringToVIDs(string variant_str, out uint vehicle)
        {
            List<VehicleIdentificationData> list_vIDs = new List<VehicleIdentificationData>();

            // The first field is the vehicle index, which stays 0 if it is missing or cannot be
            // parsed.
            string[] variant_parts = variant_str.Split(',');
            int i = 0;
            vehicle = 0;
            if (i < variant_parts.Count())
            {
                UInt32.TryParse (variant_parts[i], out vehicle);
            }
            i++;

            // After the first field, the entries are read as address and ID pairs.
            for (; i < variant_parts.Count(); i++)
            {
                UInt32 var;
                VehicleIdentificationData vid = new VehicleIdentificationData();
                // If an address fails to parse, the loop moves on by one field, so the next field
                // is read as an address. The empty field left by the trailing comma fails here and
                // is skipped.
                if (UInt32.TryParse (variant_parts[i], out var))
                {
                    vid.ECU_Address[0] = (byte)(var >> 24);
                    vid.ECU_Address[1] = (byte)(var >> 16);
                    vid.ECU_Address[2] = (byte)(var >> 8);
                    vid.ECU_Address[3] = (byte)(var);
                    i++;
                    // An address with no valid ID after it is dropped, but its ID field is still
                    // consumed.
                    if (i < variant_parts.Count() && UInt32.TryParse(variant_parts[i], out var))
                    {
                        vid.ECU_ID = var;
                        list_vIDs.Add(vid);
                    }
                }
            }
            return list_vIDs;
        }

        /// <summary>
        /// Returns the "Vehicle" value of the first map that has one, or 0 if no map does.
        /// </summary>
        static uint GetVehicleIndex (List<Dictionary<string, int>> selectedVehicle)
        {
            foreach (Dictionary<string, int> map in selectedVehicle)
            {
                if (map.ContainsKey("Vehicle"))
                {
                    return (uint)map["Vehicle"];
                }
            }
            return 0;
        }
    }
}
