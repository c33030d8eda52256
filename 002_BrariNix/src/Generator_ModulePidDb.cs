/*
 * Plain data holders for a module's parameter table. A module record carries a name, description,
 * identifier and list of parameter items. Each item holds text labels, unsigned numeric settings
 * and a scaling string. A separate record pairs a unit id and category with to-base and from-base
 * conversion strings. None of these types checks or interprets its values; each only keeps what
 * its constructor receives.
 */
using System.Collections.Generic;

namespace ModulePidData
{
	public class ModuleData
	{
		public string ModuleName;
		public string ModuleDescription;
		public string ModuleId;
		public List<PidDataItem> PidList;

		/// <summary>
		/// Stores the given list by reference, so later changes to that list also appear through
		/// PidList.
		/// </summary>
		public ModuleData(string Name, string Description, string Id, List<PidDataItem> Pids)
		{
			ModuleName = Name;
			ModuleDescription = Description;
			ModuleId = Id;
			PidList = Pids;
		}	
	}
	
	public class PidDataItem
	{
		public string name;
		public string dataid;
		public string units;
		public uint pidkey, pidtype, protocolid, flags, transmitid, receiveid, altreceiveid, mode, parameterid, byteoffset, bytecount, updateinterval, scalingtype;
		public string scalinginfo;

		public PidDataItem(string name, string dataid, string units, uint pidkey, uint pidtype, uint protocolid, uint flags, uint transmitid, uint receiveid, uint altreceiveid,
			uint mode, uint parameterid, uint byteoffset, uint bytecount, uint updateinterval, uint scalingtype, string scalinginfo)
		{
			this.name = name; this.dataid = dataid; this.units = units; this.pidkey = pidkey; this.pidtype = pidtype; this.protocolid = protocolid;
			this.flags = flags; this.transmitid = transmitid; this.receiveid = receiveid; this.altreceiveid = altreceiveid; this.mode = mode;
			this.parameterid = parameterid; this.byteoffset = byteoffset; this.bytecount = bytecount; this.updateinterval = updateinterval;
			this.scalingtype = scalingtype; this.scalinginfo = scalinginfo;
		}

		/// <summary>
		/// Passes every field to the full constructor in the same order, so any new field must be
		/// added in both places to be copied.
		/// </summary>
		public PidDataItem(PidDataItem o)
			: this(o.name, o.dataid, o.units, o.pidkey, o.pidtype, o.protocolid, o.flags, o.transmitid, o.receiveid, o.altreceiveid,
				o.mode, o.parameterid, o.byteoffset, o.bytecount, o.updateinterval, o.scalingtype, o.scalinginfo)
		{
		}
	}

	public class UNIT_CONVERSION
	{
		public string id;
		public string category;
		public string convert_to_base;
		public string convert_from_base;
		public UNIT_CONVERSION(string UnitId, string UnitCategory, string UnitToBase, string UnitFromBase)
		{
			id = UnitId;
			category = UnitCategory;
			convert_to_base = UnitToBase;
			convert_from_base = UnitFromBase;
		}
	}
}
