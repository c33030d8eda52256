using System.Collections.Generic;

namespace ModulePidData
{
	public class ModuleData
	{
		public string ModuleName;
		public string ModuleDescription;
		public string ModuleId;
		public List<PidDataItem> PidList;

		public ModuleData(string Name, string Description, string Id, List<PidDataItem> Pids)
		{
			ModuleName = Name;
			ModuleDescription = Description;
			ModuleId = Id;
			PidList = Pids;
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
