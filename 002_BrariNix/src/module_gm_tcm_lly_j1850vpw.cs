/*
 * Defines one transmission module record with a single fluid temperature item; the static Data
 * field is built the first time the class is used.
 */
using System.Collections.Generic;

namespace ModulePidData
{	
	public static class module_gm_tcm_lly_j1850vpw
	{
		public static ModuleData Data = new ModuleData("GM TCM", "GM TCM", "gm-tcm-lly-j1850vpw",
		new List<PidDataItem>()
		{
			new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 0x1C9C677, 0x01, PID_PROTOCOL.J1850VPW_10400BPS_J1962_P2, 0, 0x18, 0xF1, 0, 5, 0x1940, 0, 1, 1000, 1, "+-40.0")
			,
		});
	}
}
