/*
 * Holds the app-side record of one node, a gauge or the OBDII dongle when type is
 * NODE_TYPE.OBDII_DONGLE, and derives display text, colors, firmware versions and peak-recall
 * values from its raw fields. The constructor splits the model string into a numeric model number
 * and a style suffix. Most lookups then key the static GAUGES_DATABASE and
 * DORRIVO_MODEL_CONVERSION tables on the model number alone, while MODEL_TO_FIRMWAREDATA is keyed
 * on the rejoined model property. Several firmware properties parse rawfirmwarestring by its
 * commas and NUL characters. assign and the copy constructor move state between instances and
 * share array references rather than copying their contents.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ModulePidData;

namespace BrariNix
{
	public class NodeData
	{
		/**************CONSTRUCTORS AND ASSIGNMENT OPERATORS**************/
		/// <summary>
		/// Initializes a new instance of the <see cref="T:NodeData"/> class.
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="address">Address.</param>
		/// <param name="model">Model.</param>
		/// <param name="serialnumber">Serial number.</param>
		/// <param name="firmwareversion">Firmware version.</param>
		public NodeData (ushort type, byte[] address, String model, String serialnumber = "", String firmwareversion = "")
		{
			this.type = type;
			this.address = address;

			// The first run of digits becomes modelnumber, and a dash plus the word characters
			// after it becomes modelstyle without the dash. For example, "9159-UL" gives "9159"
			// and "UL", while "880720" gives "880720" and "".
			Match tmpMatch;
			tmpMatch = rgx_modelnumber.Match (model);
			this.modelnumber = (tmpMatch.Length > 0) ? tmpMatch.Value : "";
			tmpMatch = rgx_modelstyle.Match (model);
			this.modelstyle = (tmpMatch.Length > 0) ? tmpMatch.Value.Substring (1) : "";

			// New nodes start white (0xFFFFFF packed as 0xRRGGBB) at brightness 100; color2 and
			// brightness2 stay zero.
			this.color1 = 0xFFFFFF;
			this.brightness1 = 100;
			this.serialnumber = serialnumber;
			this.rawfirmwarestring = firmwareversion;

			// Eight bytes per peak value, though the getters below read only bytes 0 to 3.
			this.peakRecallMin = new byte[8];
			this.peakRecallMax = new byte[8];
		}

		public NodeData (NodeData o)
		{
			// assign leaves out serialnumber, rawfirmwarestring and peakRecallCleared, so they are
			// copied here. address and both peak arrays end up shared with o, so writing into one
			// node's bytes changes the other's.
			this.assign (o);
			this.serialnumber = o.serialnumber;
			this.rawfirmwarestring = o.rawfirmwarestring;
			this.peakRecallCleared = o.peakRecallCleared;
		}

		/// <summary>
		/// Assign the specified NodeData object.
		/// </summary>
		/// <param name="o">NodeData object</param>
		public void assign (NodeData o)
		{
			// Callers can use this to refresh an existing instance in place. serialnumber,
			// rawfirmwarestring and peakRecallCleared keep their current values.
			this.type = o.type;
			this.address = o.address;
			this.modelnumber = o.modelnumber;
			this.modelstyle = o.modelstyle;
			this.color1 = o.color1;
			this.brightness1 = o.brightness1;
			this.color2 = o.color2;
			this.brightness2 = o.brightness2;
			this.lightingMode = o.lightingMode;
			this.color1Duration = o.color1Duration;
			this.color2Duration = o.color2Duration;
			this.dimmingMode = o.dimmingMode;
			this.peakRecallTypeMax = o.peakRecallTypeMax;
			this.peakRecallMax = o.peakRecallMax;
			this.peakRecallTypeMin = o.peakRecallTypeMin;
			this.peakRecallMin = o.peakRecallMin;
			this.dataType = o.dataType;
			this.dataValue = o.dataValue;
			this.pidKey = o.pidKey;
			this.index = o.index;
			this.lastHeartBeatTimeStamp = o.lastHeartBeatTimeStamp;
			this.status = o.status;
			this.configuredIndex = o.configuredIndex;
			this.configured = o.configured;
			this.connected = o.connected;
		}

		/**************NODE CONSTANTS AND ENUMS**************/
		public class GAUGE_DATA_CONTAINER
		{
			public GAUGE_DATA_CONTAINER (String model, String description, int min, int max, String unit, List<String> data_ids)
			{
				this.model = model;
				this.description = description;
				this.min = min;
				this.max = max;
				this.unit = unit;
				this.data_ids = data_ids;
			}

			public String model;
			public String description;
			public int min;
			public int max;
			public String unit;
			public List<String> data_ids;
		}

		public class FIRMWARE_DATA_CONTAINER
		{
			public FIRMWARE_DATA_CONTAINER (String firmwarename, String firmwareversion)
			{
				this.firmwarename = firmwarename;
				this.firmwareversion = firmwareversion;
			}

			public String firmwarename;
			public String firmwareversion;
		}

		public enum NODE_STATUS : int
		{
			UNKNOWN = 0,
			NORMAL = 1,
			BOOTLOADER_APP_CRC_ERROR = 2,
			BOOTLOADER_APP_LOAD_ERROR = 3,
			DONGLE_NORMAL_VEHICLE_CONNECTED = 4097,
			DONGLE_NORMAL_SEARCHING_FOR_VEHICLE = 4098,
			DONGLE_NORMAL_CONFIG_MODE = 4099,
			DONGLE_NORMAL_PASSTHRU_MODE = 4100
		}


		/**************PROPERTIES**************/
		public String model {
			// Rebuilds the display model from its parts, e.g. "9159" + "-" + "T" gives "9159-T".
			// With no style it is just the number, which is the form the six-digit keys of
			// MODEL_TO_FIRMWAREDATA use.
			get {
				if (modelstyle.Length > 0)
				return modelnumber + "-" + modelstyle;
				else
				return modelnumber;
			}
		}

		public NODE_STATUS enum_status {
			get {
				// The cast accepts any ushort. Codes not listed in NODE_STATUS still become enum
				// values and fall to the default branches below.
				return (NODE_STATUS) (this.status);
			}
		}


		/**************FUNCTIONS**************/
		public String Status {
			get {
				// Only three codes get their own text. UNKNOWN, any value outside the enum, and
				// all four DONGLE_* codes read "Unknown".
				switch (enum_status) {
				case NODE_STATUS.NORMAL:
					return "Normal"; 
				case NODE_STATUS.BOOTLOADER_APP_CRC_ERROR:
					return "Firmware CRC Error";
				case NODE_STATUS.BOOTLOADER_APP_LOAD_ERROR:
					return "Firmware Load Error";
				default:
					return "Unknown";
				}
			}
		}

		public float getPeakRecallMin ()
		{
			// Demo mode takes precedence over a cleared flag and returns the catalogue minimum. A
			// cleared peak reads 0 without looking at the bytes.
			if (DataController.DemoMode) {
				return GaugeMinValue;
			} else if (peakRecallCleared) {
				return 0;
			} else {
				// Bytes 0 to 3 are reversed before BitConverter.ToSingle, so on a little-endian
				// host they are read as a big-endian float. For example, 42 C8 00 00 gives 100.0.
				byte[] arr = new byte[4] {
					peakRecallMin [3],
					peakRecallMin [2],
					peakRecallMin [1],
					peakRecallMin [0]
				};
				return BitConverter.ToSingle (arr, 0);
			}
		}

		public float getPeakRecallMax ()
		{
			// Mirrors getPeakRecallMin: demo mode gives the catalogue maximum, a cleared flag
			// gives 0, and otherwise bytes 0 to 3 of peakRecallMax are decoded.
			if (DataController.DemoMode) {
				return GaugeMaxValue;
			} else if (peakRecallCleared) {
				return 0;
			} else {
				byte[] arr = new byte[4] {
					peakRecallMax [3],
					peakRecallMax [2],
					peakRecallMax [1],
					peakRecallMax [0]
				};
				return BitConverter.ToSingle (arr, 0);
			}
		}

		public String getPeakRecallMin_str ()
		{
			return this.formatPeakRecall_str (getPeakRecallMin ());
		}

		public String getPeakRecallMax_str ()
		{
			return this.formatPeakRecall_str (getPeakRecallMax ());
		}

		private String formatPeakRecall_str (float val)
		{
			// UnitId is null for a model missing from GAUGES_DATABASE, and that null is what gets
			// passed here.
			string unitid = UnitConversion.getUserStringForUnitId (UnitId);

			// Do special formatting for these model numbers
			if (this.modelnumber == "9159" || this.modelnumber == "880722") {
				// For these two model numbers the value is offset and, at or below zero, scaled
				// and relabelled. For example, 10 becomes -4.69595 and then about -9.56, shown as
				// "-9.6 inHg", while 20 becomes 5.30405, shown as "5.3" with the normal unit.
				val -= 14.69595f;
				if (val <= 0) {
					val *= 2.036025f;
					unitid = "inHg";
				}
			}

			// N1 gives one decimal place with the current culture's separators.
			string str = string.Format ("{0:N1} {1}", val, unitid);

			return str;
		}

		public Urho.Color getUrhoColor ()
		{
			Urho.Color color = new Urho.Color ();
			color.A = 1.0f;
			// color1 is packed as 0xRRGGBB. For example, 0xFF8000 gives R 1.0, G 128/255 ≈ 0.502
			// and B 0. Alpha is always 1, and brightness and color2 are not applied.
			color.R = (float)((double)((this.color1 >> 16) & 0xFF) / 255.0);
			color.G = (float)((double)((this.color1 >> 8) & 0xFF) / 255.0);
			color.B = (float)((double)((this.color1 >> 0) & 0xFF) / 255.0);

			return color;
		}

		public String FirmwareName {
			get {
				// Known models take their name from the table. Otherwise the text before the first
				// comma of the raw string is used, e.g. "FW0646,x,y" gives "FW0646".
				if (MODEL_TO_FIRMWAREDATA.ContainsKey (model))
				return MODEL_TO_FIRMWAREDATA [model].firmwarename;

				// Legacy data did not strip out firmware metadata for some devices.
				// Attempt to strip it out here.
				if (rawfirmwarestring.IndexOf (',') >= 0)
				return rawfirmwarestring.Substring (0, rawfirmwarestring.IndexOf (','));

				return "";
			}
		}

		public String LatestFirmwareVersion {
			get {
				// For the dongle this returns the device's own reported string with NULs trimmed,
				// the same as FirmwareVersion. For gauges it is the table's target version, or
				// null for unlisted models.
				if (this.type == NODE_TYPE.OBDII_DONGLE)
				return this.rawfirmwarestring.Trim ('\0');
				else
				return (MODEL_TO_FIRMWAREDATA.ContainsKey (model)) ? MODEL_TO_FIRMWAREDATA [model].firmwareversion : null;
			}
		}

		public String BootloaderFirmwareVersion {
			get {
				// Returns the text between the first and last comma only when those are different
				// commas. "a,b,c" gives "b", "a,b,c,d" gives "b,c", and one or no comma gives "".
				if (rawfirmwarestring.IndexOf (',') >= 0 && rawfirmwarestring.LastIndexOf (',') > rawfirmwarestring.IndexOf (','))
				return rawfirmwarestring.Substring (rawfirmwarestring.IndexOf (',') + 1, rawfirmwarestring.LastIndexOf (',') - rawfirmwarestring.IndexOf (',') - 1);

				return "";
			}
		}

		public String FirmwareVersion {
			get {
				if (this.type == NODE_TYPE.OBDII_DONGLE)
				return this.rawfirmwarestring.Trim ('\0');
				else {
					// Takes the text after the last comma up to the first NUL. For example,
					// "FW0646,1.00,1.05\0" gives "1.05".
					if (this.rawfirmwarestring != null && this.rawfirmwarestring.LastIndexOf (',') >= 0)
						return rawfirmwarestring.Substring (this.rawfirmwarestring.LastIndexOf (',') + 1, this.rawfirmwarestring.IndexOf ('\0') - this.rawfirmwarestring.LastIndexOf (',') - 1);
					else
						return "";
				}
			}
		}

		public bool FirmwareUpdateAvailable {
			get {
				// Any nonzero debugging level reports an update for every node.
				if (Globals.DebuggingLevel > 0u)
					return true; // For debugging reasons

				if (this.type == NODE_TYPE.OBDII_DONGLE) {
					// The dongle compares strings, so any mismatch with
					// EvtaLixFirmwareUpdate.LatestFirmwareVersion, older or newer, counts as an
					// update.
					if (EvtaLixFirmwareUpdate.LatestFirmwareVersion != this.FirmwareVersion)
						return true;

					return false;
				} else {
					double tmp1;
					double tmp2;

					// Gauges need a connection and two numeric versions with the latest strictly
					// higher, e.g. 1.06 > 1.05. A null or unparseable version fails TryParse.
					// Separately, a DataController.SelectedNode status other than NORMAL or
					// UNKNOWN also returns true.
					if ((this.connected && double.TryParse (this.FirmwareVersion, out tmp1) &&
						double.TryParse (this.LatestFirmwareVersion, out tmp2) && tmp2 > tmp1) ||
						(DataController.SelectedNode.enum_status != NODE_STATUS.NORMAL &&
						DataController.SelectedNode.enum_status != NODE_STATUS.UNKNOWN)) {
						return true;
					}

					return false;
				}
			}
		}

		public String UnitId {
			get {
				// Lookups match modelnumber only, so "9159-T" and "9159-UL" share one entry. Find
				// returns the first match, and a miss gives null.
				NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

				if (data != null)
					return data.unit;

				return null;
			}
		}

		public List<String> SupportedDataIdList {
			get {
				NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

				if (data != null)
					return data.data_ids;

				return null;
			}
		}

		public String Description {
			get {
				// The dongle is checked first, so its description never comes from the gauge
				// table.
				if (this.type == NODE_TYPE.OBDII_DONGLE)
					return "OBDII EvtaLix Dongle";

				NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

				if (data != null)
					return data.description;

				return "Unknown Gauge";
			}
		}

		public int GaugeMinValue {
			get {
				// Falls back to 0 for unlisted models, and in demo mode that 0 is also what
				// getPeakRecallMin returns.
				NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

				if (data != null)
					return data.min;

				return 0;
			}
		}

		public int GaugeMaxValue {
			get {
				NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

				if (data != null)
					return data.max;

				return 0;
			}
		}

		public bool IsRecognizedGauge ()
		{
			NodeData.GAUGE_DATA_CONTAINER data = GAUGES_DATABASE.Find (x => x.model == this.modelnumber);

			return data != null;
		}

		public String GaugeImagePath ()
		{
			// Style decides first: "T" and "UL" choose their folder before the model-number table
			// is checked. Anything else yields "", so the caller's base path is used unchanged.
			switch (this.modelstyle) {
			case "T":
				return "Black_WiFi/";
			case "UL":
				return "Silver_WiFi/";
			}

			if (NodeData.DORRIVO_MODEL_CONVERSION.ContainsKey (this.modelnumber)) {
				return "Dorrivo_WiFi/";
			}

			return "";
		}

		public bool GaugeNeedleChangesColor {
			get {
				// Uses the same precedence as GaugeImagePath: style first, then membership in
				// DORRIVO_MODEL_CONVERSION, then false.
				switch (this.modelstyle) {
				case "T":
					return true;
				case "UL":
					return false;
				}

				if (NodeData.DORRIVO_MODEL_CONVERSION.ContainsKey (this.modelnumber)) {
					return true;
				}

				return false;
			}
		}

		public String ModelAndId {
			get {
				String str = "";

				// Preview mode shows only the raw model, with no newline, no ID and no model-name
				// conversion.
				if (Globals.Pid_Preview_Mode) {
					str = str + "Model: " + this.model;
				} else {
					if (NodeData.DORRIVO_MODEL_CONVERSION.ContainsKey (this.modelnumber)) {
						// Models in DORRIVO_MODEL_CONVERSION show their mapped name, e.g. "880722"
						// shows "HP-2303".
						str = str + "Model: " + NodeData.DORRIVO_MODEL_CONVERSION [this.modelnumber] + "\n";
					} else {
						str = str + "Model: " + this.model + "\n";
					}

					str = str + "ID: " + this.str_address;
				}

				return str;
			}
		}

		public String str_address {
			get {
				// BitConverter.ToString gives uppercase hex pairs joined by dashes, e.g.
				// "0A-1B-2C". This turns them into "0A:1B:2C".
				return BitConverter.ToString (this.address).Replace ("-", ":");
			}
		}

		public String str_address_for_file {
			get {
				// Uses the same hex pairs with the separators removed, e.g. "0A1B2C".
				return BitConverter.ToString (this.address).Replace ("-", "");
			}
		}

		public bool IsMyAddress (byte[] address)
		{
			bool isMyAddress = true;

			// Only the first six bytes are compared, so both this address and the argument need at
			// least six bytes. Any later bytes are ignored.
			for (int i = 0; i < 6; i++) {
				if (this.address [i] != address [i]) {
					isMyAddress = false;
					break;
				}
			}

			return isMyAddress;
		}

		/// <summary>
		/// Without anchors, this finds the first digit run anywhere in the string.
		/// </summary>
		private static Regex rgx_modelnumber = new Regex (@"\d+", RegexOptions.None);
		/// <summary>
		/// The non-capturing group still counts in the match, so the dash is part of Value; the
		/// constructor removes it with Substring(1).
		/// </summary>
		private static Regex rgx_modelstyle = new Regex (@"(?:-)[\w\d]+", RegexOptions.None);

		/* Gauge Data Strings */
		public static List<GAUGE_DATA_CONTAINER> GAUGES_DATABASE = new List<GAUGE_DATA_CONTAINER> {
			new GAUGE_DATA_CONTAINER ("9140", Lang.STR_OIL_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 100, 300, "Temperature_DegreesFahrenheit", new List<String>{"Engine_OilTemperature"}),
			new GAUGE_DATA_CONTAINER ("9145", Lang.STR_EXHAUST_GAS_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 0, 2000, "Temperature_DegreesFahrenheit", new List<String>{"Engine_ExhaustGasTemperaure"}),
			new GAUGE_DATA_CONTAINER ("9152", Lang.STR_OIL_PRESS_GAUGE + Lang.STR_UNIT_PSI, 0, 100, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_OilPressure"}),
			new GAUGE_DATA_CONTAINER ("9154", Lang.STR_WATER_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 100, 300, "Temperature_DegreesFahrenheit", new List<String>{"Engine_CoolantTemperature"}),
			new GAUGE_DATA_CONTAINER ("9157", Lang.STR_TRANS_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 100, 300, "Temperature_DegreesFahrenheit", new List<String>{"Transmission_FluidTemperature"}),
			new GAUGE_DATA_CONTAINER ("9159", Lang.STR_BOOST_VAC_GAUGE + Lang.STR_UNIT_INHG_PSI, 0, 45, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_ManifoldPressure", "Engine_BoostVacuum"}),
			new GAUGE_DATA_CONTAINER ("9160", Lang.STR_BOOST_GAUGE + Lang.STR_UNIT_PSI, 0, 60, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_ManifoldPressure", "Engine_ChargePressure"}),
			new GAUGE_DATA_CONTAINER ("9171", Lang.STR_FUEL_PRESS_GAUGE + Lang.STR_UNIT_PSI, 0, 100, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_FuelPressure"}),
			new GAUGE_DATA_CONTAINER ("9178", Lang.STR_WIDEBAND_GAUGE + Lang.STR_UNIT_AIR_FUEL, 8, 18, "Ratio_ToOnePartGasoline", new List<String>{"Engine_ActualLambda", "Engine_CommandedLambda", "Engine_ActualAirFuelRatio", "Engine_CommandedAirFuelRatio"}),
			new GAUGE_DATA_CONTAINER ("9197", Lang.STR_TACHOMETER + Lang.STR_UNIT_RPM, 0, 10000, "RotationalSpeed_RevolutionsPerMinute", new List<String>{"Engine_Speed"}),
			new GAUGE_DATA_CONTAINER ("9198", Lang.STR_TACHOMETER + Lang.STR_UNIT_RPM, 0, 5000, "RotationalSpeed_RevolutionsPerMinute", new List<String>{"Engine_Speed"}),
			new GAUGE_DATA_CONTAINER ("880720", Lang.STR_OIL_PRESS_GAUGE + Lang.STR_UNIT_PSI, 0, 100, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_OilPressure"}),
			new GAUGE_DATA_CONTAINER ("880721", Lang.STR_FUEL_PRESS_GAUGE + Lang.STR_UNIT_PSI, 0, 100, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_FuelPressure"}),
			new GAUGE_DATA_CONTAINER ("880722", Lang.STR_BOOST_VAC_GAUGE + Lang.STR_UNIT_INHG_PSI, 0, 45, "Pressure_PoundsPerSquareInch", new List<String>{"Engine_ManifoldPressure", "Engine_BoostVacuum"}),
			new GAUGE_DATA_CONTAINER ("880723", Lang.STR_OIL_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 100, 300, "Temperature_DegreesFahrenheit", new List<String>{"Engine_OilTemperature"}),
			new GAUGE_DATA_CONTAINER ("880724", Lang.STR_TRANS_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 100, 300, "Temperature_DegreesFahrenheit", new List<String>{"Transmission_FluidTemperature"}),
			new GAUGE_DATA_CONTAINER ("880725", Lang.STR_AIR_INTAKE_TEMP_GAUGE + Lang.STR_UNIT_FAHRENHEIT, 0, 200, "Temperature_DegreesFahrenheit", new List<String>{"Engine_IntakeAirTemperature"}),
		};

		/* Dorrivo Gauge Data Strings */
		public static Dictionary<string, string> DORRIVO_MODEL_CONVERSION = new Dictionary<string, string>{
			{ "880720", "HP-2301"}, // Oil Pressure
			{ "880721", "HP-2304"}, // Fuel Pressure
			{ "880722", "HP-2303"}, // Boost/Vacuum
			{ "880723", "HP-2302"}, // Oil Temp
			{ "880724", "HP-2305"}, // Trans Temp
			{ "880725", "HP-2307"}, // AIT
		};

		/* Firmware constants */
		/// <summary>
		/// The firmware data dictionary is used to map from the gauge mode id to the
		/// firmware name string, and to map from the gauge model id to the latest/
		/// most up to date firmware version string.
		/// </summary>
		private static Dictionary<string, FIRMWARE_DATA_CONTAINER> MODEL_TO_FIRMWAREDATA = new Dictionary<string, FIRMWARE_DATA_CONTAINER> {
			{ "9140-T", new FIRMWARE_DATA_CONTAINER ("FW0641", "1.06") },
			{ "9145-T", new FIRMWARE_DATA_CONTAINER ("FW0642", "1.06") },
			{ "9152-T", new FIRMWARE_DATA_CONTAINER ("FW0643", "1.06") },
			{ "9154-T", new FIRMWARE_DATA_CONTAINER ("FW0644", "1.06") },
			{ "9157-T", new FIRMWARE_DATA_CONTAINER ("FW0645", "1.06") },
			{ "9159-T", new FIRMWARE_DATA_CONTAINER ("FW0646", "1.06") },
			{ "9160-T", new FIRMWARE_DATA_CONTAINER ("FW0647", "1.06") },
			{ "9171-T", new FIRMWARE_DATA_CONTAINER ("FW0648", "1.06") },
			{ "9178-T", new FIRMWARE_DATA_CONTAINER ("FW0649", "1.06") },
			{ "9197-T", new FIRMWARE_DATA_CONTAINER ("FW0650", "1.06") },
			{ "9198-T", new FIRMWARE_DATA_CONTAINER ("FW0651", "1.06") },
			{ "9140-UL", new FIRMWARE_DATA_CONTAINER ("FW0653", "1.06") },
			{ "9145-UL", new FIRMWARE_DATA_CONTAINER ("FW0654", "1.06") },
			{ "9152-UL", new FIRMWARE_DATA_CONTAINER ("FW0655", "1.06") },
			{ "9154-UL", new FIRMWARE_DATA_CONTAINER ("FW0656", "1.06") },
			{ "9157-UL", new FIRMWARE_DATA_CONTAINER ("FW0657", "1.06") },
			{ "9159-UL", new FIRMWARE_DATA_CONTAINER ("FW0658", "1.06") },
			{ "9160-UL", new FIRMWARE_DATA_CONTAINER ("FW0659", "1.06") },
			{ "9171-UL", new FIRMWARE_DATA_CONTAINER ("FW0660", "1.06") },
			{ "9178-UL", new FIRMWARE_DATA_CONTAINER ("FW0661", "1.06") },
			{ "9197-UL", new FIRMWARE_DATA_CONTAINER ("FW0662", "1.06") },
			{ "9198-UL", new FIRMWARE_DATA_CONTAINER ("FW0663", "1.06") },
			{ "880720", new FIRMWARE_DATA_CONTAINER ("FW0752", "1.06") },
			{ "880721", new FIRMWARE_DATA_CONTAINER ("FW0753", "1.06") },
			{ "880722", new FIRMWARE_DATA_CONTAINER ("FW0754", "1.06") },
			{ "880723", new FIRMWARE_DATA_CONTAINER ("FW0755", "1.06") },
			{ "880724", new FIRMWARE_DATA_CONTAINER ("FW0756", "1.06") },
			{ "880725", new FIRMWARE_DATA_CONTAINER ("FW0757", "1.06") },
		};


		/**************NODEDATA DATA MEMBERS**************/

		/* My EvtaLix specific data members */
		public ushort type;
		/// <summary>
		/// Shared by reference after assign or the copy constructor, and read as at least six bytes
		/// by IsMyAddress.
		/// </summary>
		public byte[] address;
		public String modelnumber;
		public String modelstyle;
		public String serialnumber;
		/// <summary>
		/// Expected to hold comma-separated firmware fields ending in a NUL; FirmwareName,
		/// BootloaderFirmwareVersion and FirmwareVersion each read a different part of it.
		/// </summary>
		public String rawfirmwarestring;

		public uint color1;
		public byte brightness1;
		public uint color2;
		public byte brightness2;
		public byte lightingMode;
		public byte color1Duration;
		public byte color2Duration;
		public byte dimmingMode = DIMMING_MODE.APP;

		public byte peakRecallTypeMax;
		/// <summary>
		/// Raw 8-byte buffer whose first four bytes getPeakRecallMax decodes; peakRecallMin below
		/// is read the same way.
		/// </summary>
		public byte[] peakRecallMax;

		public byte peakRecallTypeMin;
		public byte[] peakRecallMin;

		public byte dataType = GAUGE_DATA_TYPE.FLOAT32;
		public float dataValue;
		public uint pidKey;
		/// <summary>
		/// 0xFF is the default until a real index is assigned.
		/// </summary>
		public byte index = 0xFF;

		/// <summary>
		/// When set, both peak getters return 0 whatever the buffers hold, unless demo mode is on.
		/// </summary>
		public bool peakRecallCleared;

		/// <summary>
		/// Raw code read through enum_status and Status, and compared against NODE_STATUS in
		/// FirmwareUpdateAvailable.
		/// </summary>
		public ushort status;
		public double lastHeartBeatTimeStamp;

		public byte configuredIndex;
		public bool configured;
		public bool connected;
	}
}
