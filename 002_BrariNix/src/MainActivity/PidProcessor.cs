/*
 * Works out which PID keys the dongle should poll for the configured display gauges, and sends it
 * the changes. For each PID, GetRequiredPids gathers the PID itself, any barometric adjustment
 * PID, and every PID named as pid(n) in its scaling info, following them recursively. It marks a
 * key that needs barometric adjustment by setting bit 30 or bit 31, while the low 30 bits always
 * hold the PID number. UpdatePidsOnDongleForNode compares the fresh list with
 * DataController._configuredPidTable, removes the stale keys and adds the new ones, then asks for
 * data. GetPidDataItemByKeyScaledForNode returns an item whose scaling info has unit conversion
 * and pressure compensation appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrariNix
{
    public static class PidProcessor
    {
        /// <summary>
        /// The lookbehind keeps "pid(" out of the match, so only the digits are captured:
        /// "pid(12)*pid(7)" yields 12 and 7.
        /// </summary>
        static Regex rgx_pidNumber = new Regex(@"(?<=pid\()(\d+)", RegexOptions.None); //matches any number preceded by 'pid(' but not preceding the string 'pid('

        /// <summary>
        /// Combines the required PIDs of every configured display gauge that has a non-zero pidKey.
        /// Each key appears only once in the result.
        /// </summary>
        static uint[] CreateUpdatedPidList ()
        {
            List<uint> list_PidDataItemsToReply = new List<uint>();
            for(int i=0; i<DataController.NodeList.Count; i++)
            {
                NodeData node = DataController.NodeList[i];
                if ((node.type & NODE_TYPE.DISPLAY_GAUGE) > 0 && node.configured && !list_PidDataItemsToReply.Contains(node.pidKey) && node.pidKey != 0)
                {
                    // Except drops keys already collected and also removes repeats within the new
                    // sequence.
                    list_PidDataItemsToReply.AddRange(GetRequiredPids(node, node.pidKey).Except(list_PidDataItemsToReply));
                }
            }
            return list_PidDataItemsToReply.ToArray();
        }

        public static void UpdatePidsOnDongleForNode (NodeData node)
        {
            List<uint> pids_previous = new List<uint>(DataController._configuredPidTable);
            List<uint> pids_new = new List<uint>(CreateUpdatedPidList());
            // The keys to remove are the previous keys that are no longer needed, and the keys to
            // add are the needed keys that were not there before. Difference keeps the order of
            // the first list.
            List<uint> pids_to_remove = pids_previous.Difference(pids_new);
            List<uint> pids_to_add = pids_new.Difference(pids_previous);

            List<uint> pids_for_new_node = GetRequiredPids(node, node.pidKey);
            // The given node's keys are always queued for removal, and re-added only if the node
            // is configured. Example: pid 100 is in both the old and new tables, so neither
            // Difference includes it. These lines still put it in both lists, so it is removed and
            // then sent again with fresh scaling.
            pids_to_remove.AddRange(pids_for_new_node.Except(pids_to_remove));
            if (node.configured)
            {
                pids_to_add.AddRange(pids_for_new_node.Except(pids_to_add));
            }

            // All removals run before any additions, so a key that is in both lists ends up
            // configured.
            foreach (uint pid in pids_to_remove)
            {
                DataController.removePid(pid);
            }
            foreach (uint pid in pids_to_add)
            {
                ModulePidData.PidDataItem _pidItem;
                // Compares PID numbers with bits 30–31 masked off. A match is scaled for
                // DataController.SelectedNode, not for the node argument.
                if ((0x3FFFFFFFU & pid) == (0x3FFFFFFFU & node.pidKey)) //if pid data is the pid associated with this node, indicated by bits 30 and 31
                {
                    _pidItem = PidProcessor.GetPidDataItemByKeyScaledForNode(pid, DataController.SelectedNode);
                }
                else
                {
                    // Any other key is fetched by its plain PID number, with no unit or pressure
                    // scaling added.
                    _pidItem = PidProcessor.GetPidDataItemByKey(0x3FFFFFFF & pid);
                }
                // Items whose pidkey is 0 are never sent to the dongle.
                if (_pidItem.pidkey > 0)
                {
                    DataController.setPidData(_pidItem);
                }
            }
            // Called once, after every removal and addition has been issued.
            DataController.getPidData();
        }

        public static ModulePidData.PidDataItem GetPidDataItemByKey(uint pidkey)
        {
            return ModulePidData.PidData.GetPidDataItemByKey(pidkey);
        }


        public static ModulePidData.PidDataItem GetPidDataItemByKeyScaledForNode (uint pidkey, NodeData node)
        {
            // Looks the item up by its bare PID number and builds a new item from it. The appends
            // below change this new item.
            ModulePidData.PidDataItem _pidDataItem = new ModulePidData.PidDataItem(ModulePidData.PidData.GetPidDataItemByKey(pidkey & 0x3FFFFFFF));

            string unitConvertString;
            // Calc-type PIDs get the expression form of the unit conversion, and all other types
            // get the plain form.
            if (_pidDataItem.pidtype != ModulePidData.PID_TYPE.CALC_PID)
            {
                unitConvertString = ModulePidData.UnitConversion.GetScalingInfoFor(_pidDataItem.units, node.UnitId);
            }
            else
            {
                unitConvertString = ModulePidData.UnitConversion.GetExprScalingInfoFor(_pidDataItem.units, node.UnitId);
            }
            _pidDataItem.scalinginfo += unitConvertString;

            if (needsBaroAdjustment(node, _pidDataItem))
            {
                if (_pidDataItem.pidtype != ModulePidData.PID_TYPE.CALC_PID)
                {
                    // A non-calc item gets a new "|@expr:me+" segment ending in the node's baro
                    // compensation term. A calc item gets only "+" and the term.
                    _pidDataItem.scalinginfo += "|@expr:me+" + ModulePidData.calc_module.getBaroCompForNode(node);
                }
                else
                {
                    _pidDataItem.scalinginfo += "+" + ModulePidData.calc_module.getBaroCompForNode(node);
                }
                // Uses the same model-number rule as GetRequiredPids, so the flagged key built
                // here matches the key in the required list.
                if (node.modelnumber == "9160")
                {
                    _pidDataItem.pidkey |= 0x80000000;
                }
                else
                {
                    _pidDataItem.pidkey |= 0x40000000;
                }
                // This is a side effect: the node's stored pidKey takes on the flag bit.
                node.pidKey = _pidDataItem.pidkey;
            }
            else if (needsStaticBaroAdjustment(node, _pidDataItem))
            {
                // The compensation is the constant "100" followed by the expression that converts
                // kilopascals to the node's unit, all wrapped in parentheses.
                string str_staticCompensation = "(100" + ModulePidData.UnitConversion.GetExprScalingInfoFor("Pressure_KiloPascals", node.UnitId) + ")";
                if (_pidDataItem.pidtype != ModulePidData.PID_TYPE.CALC_PID)
                {
                    _pidDataItem.scalinginfo += "|@expr:me+" + str_staticCompensation;
                }
                else
                {
                    _pidDataItem.scalinginfo += "+" + str_staticCompensation;
                }
            }
            return _pidDataItem;
        }

        /// <summary>
        /// Both conditions must hold. The node must support manifold or charge pressure, and the
        /// PID must be one of those two or be one the analog modules mark as needing baro
        /// adjustment.
        /// </summary>
        static bool needsBaroAdjustment (NodeData node, ModulePidData.PidDataItem pid)
        {
            return (
                (node.SupportedDataIdList.Contains("Engine_ManifoldPressure") || node.SupportedDataIdList.Contains("Engine_ChargePressure"))
                && 
                (pid.dataid == "Engine_ManifoldPressure" || pid.dataid == "Engine_ChargePressure" || ModulePidData.analog_modules.pidRequiresBaroAdjust(pid)));
        }
        /// <summary>
        /// Applies only when the node supports boost vacuum and the PID itself is the boost vacuum
        /// PID.
        /// </summary>
        private static bool needsStaticBaroAdjustment (NodeData node, ModulePidData.PidDataItem pid)
        {
            return (node.SupportedDataIdList.Contains("Engine_BoostVacuum") && pid.dataid == "Engine_BoostVacuum");
        }

        /// <summary>
        /// The result starts with the key itself, with its flag bit if any. Next come the required
        /// PIDs of the baro adjustment PID, if there is one, and then those of each pid(n) found in
        /// the scaling info.
        /// </summary>
        public static List<uint> GetRequiredPids (NodeData node, uint pidkey)
        {
            List<uint> list_pids = new List<uint>();
            // A key that is zero after masking returns an empty list.
            pidkey &= 0x3FFFFFFF; //strip pidkey of any bits that are not for pid number
            if (pidkey != 0)
            {
                list_pids.Add(pidkey);
                ModulePidData.PidDataItem _pidItem = ModulePidData.PidData.GetPidDataItemByKey(pidkey);
                if (_pidItem != null)
                {
                    string _scalingInfo = _pidItem.scalinginfo;
                    if (needsBaroAdjustment (node, _pidItem))
                    {
                        if (node.modelnumber == "9160")
                        {
                            // Flags the entry just added, which is this key itself.
                            list_pids[list_pids.Count() - 1] |= 0x80000000;
                        }
                        else
                        {
                            list_pids[list_pids.Count() - 1] |= 0x40000000;
                        }
                        // The baro adjustment PID's chain is appended without Except, so its keys
                        // may repeat keys already in the list.
                        list_pids.AddRange(GetRequiredPids(node, ModulePidData.calc_module.getBaroAdjustmentPidKey(node)));
                    }
                    if (_scalingInfo != null)
                    {
                        foreach (Match m in rgx_pidNumber.Matches(_scalingInfo))
                        {
                            uint pidnum = UInt32.Parse(m.Value);
                            // Compares the bare number against the list. There, this PID's own
                            // entry may carry a flag bit.
                            if (!list_pids.Contains(pidnum))
                            {
                                list_pids.AddRange(GetRequiredPids(node, pidnum).Except(list_pids));
                            }
                        }
                    }
                }
            }
            return list_pids;
        }
    }

    public static class MyExtensions
    {
        /// <summary>
        /// Returns the items of list_a that are not in list_b, keeping list_a's order and its
        /// duplicates. Example: [1,2,3,2].Difference([3]) gives [1,2,2].
        /// </summary>
        public static List<uint> Difference(this List<uint> list_a, List<uint> list_b)
        {
            List<uint> list_c = new List<uint>();
            for (int i=0; i<list_a.Count; i++)
            {
                if (!list_b.Contains(list_a[i]))
                {
                    list_c.Add(list_a[i]);
                }
            }
            return list_c;
        }
    }

}
