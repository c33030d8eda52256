/*
 * Like the other transmission module record, but with its own identifier, protocol, item key,
 * request and response ids and mode value.
 */
using System.Collections.Generic;

namespace ModulePidData
{	
	public static class module_gm_tcm_lxv_can
	{
		public static ModuleData Data = new ModuleData("GM TCM", "GM TCM", "gm-tcm-lxv-can",
		new List<PidDataItem>()
		{
			new PidDataItem("Transmission Fluid Temperature", "Transmission_FluidTemperature", "Temperature_DegreesCelsius", 0x1C9C5A4, 0x01, PID_PROTOCOL.ISO15765_500KBPS_J1962_P6_P14, 0, 0x7E2, 0x7EA, 0, 4, 0x1940, 0, 1, 1000, 1, "+-40.0")
			,
		});
	}
}
