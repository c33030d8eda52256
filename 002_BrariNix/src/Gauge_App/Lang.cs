/*
 * Holds the app's visible text in public static string fields and fills them in one language at a
 * time. ConfigureLanguage must run before any field is read, because a static string field stays
 * null until it is assigned. Each branch of ConfigureLanguage assigns every field in the class, so
 * calling it again with another code replaces the whole set of text. GetErrorDescription is
 * separate: it turns a numeric status code into fixed English text and does not depend on the
 * language that was chosen.
 */
using System;

namespace BrariNix
{
    /// <summary>
    /// Being static, the class has no instance. Whatever code calls ConfigureLanguage sets the text
    /// for the whole process, and later readers see the latest language.
    /// </summary>
    public static class Lang
    {
		/// <summary>
		/// These fields are public and writable. Any code can overwrite one text after
		/// ConfigureLanguage has run, and that value lasts until the next ConfigureLanguage call.
		/// </summary>
		public static string STR_SEARCHING_FOR_DEVICES;
		public static string STR_COMMUNICATING_WITH_VEHICLE;

		/// <summary>
		/// These texts come in pairs: a short title and a matching help message for each discovery
		/// outcome (no devices, no gauges, no dongle). A screen that shows one part of a pair can
		/// pick the other from the same prefix.
		/// </summary>
		public static string STR_OBD_DONGLE;
		public static string STR_NO_DEVICES_FOUND;
		public static string STR_NO_DEVICES_FOUND_HELP_MSG;

		public static string STR_OBD_FOUND_NO_GAUGES;
		public static string STR_OBD_FOUND_NO_GAUGES_HELP_MSG;

		public static string STR_GAUGES_FOUND_NO_OBD;
		public static string STR_GAUGES_FOUND_NO_OBD_HELP_MSG;

		public static string STR_GAUGE_NOT_CONNECTED;
		public static string STR_GAUGE_NOT_CONFIGURED;
		public static string STR_CONFIGURING_GAUGE;
		public static string STR_REMOVE_GAUGES;
		public static string STR_REMOVE;

		public static string STR_SAVING;

		public static string STR_PID;

		public static string STR_SELECT_VEHICLE;

		/// <summary>
		/// These labels name lighting and display settings. The colour names below are most likely
		/// offered as choices for them.
		/// </summary>
		public static string STR_ILLUMINATION;
		public static string STR_BACKLIGHT;
		public static string STR_PEAK_RECALL;
		public static string STR_SIMPLE;
		public static string STR_ADVANCED;
		public static string STR_BRIGHTNESS;

		public static string STR_WHITE;
		public static string STR_RED;
		public static string STR_GREEN;
		public static string STR_BLUE;
		public static string STR_YELLOW;
		public static string STR_ORANGE;
		public static string STR_PURPLE;
		public static string STR_CUSTOM;

		public static string STR_ALARMS;
		public static string STR_ALARM;
		public static string STR_SETTINGS;
		public static string STR_ABOUT;
		public static string STR_EDIT;
		public static string STR_DONE;
		public static string STR_BACK;
		public static string STR_CANCEL;
		public static string STR_SAVE;
		public static string STR_DISCARD_CHANGES;

		public static string STR_OK;
		public static string STR_YES;
		public static string STR_RETRY;
		public static string STR_NO;
		public static string STR_REVERT;
		
		/// <summary>
		/// STR_MODEL and STR_ID end in ": " in both languages. Appending a value gives a ready
		/// label, e.g. STR_ID + "7" gives "ID: 7".
		/// </summary>
		public static string STR_MODEL;
		public static string STR_ID;
		public static string STR_MIN;
		public static string STR_MAX;
		public static string STR_CLEAR;
		
		/// <summary>
		/// These are display names for gauge types. Both languages assign the same text to
		/// STR_AIR_INTAKE_TEMP_GAUGE and STR_INTAKE_AIR_TEMP_GAUGE, so either field can be used for
		/// that label.
		/// </summary>
		public static string STR_BOOST_VAC_GAUGE;
		public static string STR_BOOST_GAUGE;
		public static string STR_TRANS_TEMP_GAUGE;
		public static string STR_POWER_GAUGE;
		public static string STR_WIDEBAND_GAUGE;
		public static string STR_FUEL_PRESS_GAUGE;
		public static string STR_TACHOMETER;
		public static string STR_SPEEDOMETER;
		public static string STR_WATER_TEMP_GAUGE;
		public static string STR_OIL_PRESS_GAUGE;
		public static string STR_EXHAUST_GAS_TEMP_GAUGE;
		public static string STR_BLOWER_PRESS_GAUGE;
		public static string STR_OIL_TEMP_GAUGE;
		public static string STR_FUEL_LEVEL_GAUGE;
		public static string STR_VOLTMETER_GAUGE;
		public static string STR_AIR_INTAKE_TEMP_GAUGE;
		public static string STR_GENERAL_TEMP_GAUGE;
		public static string STR_GENERAL_PRESS_GAUGE;
		public static string STR_INTAKE_AIR_TEMP_GAUGE;
		/// <summary>
		/// Each unit text starts with a space so it can follow a number directly. For example, "15"
		/// + STR_UNIT_PSI gives "15 PSI", and "14.7" + STR_UNIT_AIR_FUEL gives "14.7 AIR/FUEL" in
		/// English.
		/// </summary>
		public static string STR_UNIT_FAHRENHEIT;
		public static string STR_UNIT_PSI;
		public static string STR_UNIT_INHG_PSI;
		public static string STR_UNIT_AIR_FUEL;
		public static string STR_UNIT_RPM;

		/// <summary>
		/// Assigns every text field from one of two fixed tables chosen by the language code.
		/// Nothing is returned and nothing is read back. Call it at least once before building any
		/// screen that reads these fields.
		/// </summary>
		public static void ConfigureLanguage(string lang) {
			// The match is exact and case-sensitive on the whole string. "es" selects Spanish,
			// while "ES", "es-MX", an empty string or null all fall through to the English
			// default.
			switch (lang) {
				// The Spanish table assigns the same fields in the same order as the default
				// table. A field added to the class needs an assignment in both branches, or it
				// keeps whatever value it held before.
				case "es": {
					STR_SEARCHING_FOR_DEVICES 		= "Buscando Dispositivos";
					STR_COMMUNICATING_WITH_VEHICLE	= "";
								
					STR_OBD_DONGLE 					= "Dispositivo OBDII";
					STR_NO_DEVICES_FOUND 			= "Ningún Dispositivo Encontrado";
					STR_NO_DEVICES_FOUND_HELP_MSG 	= "NO HAY DESCRIPCION";

					STR_OBD_FOUND_NO_GAUGES 			= "Ningún Medidor Encontrado";
					STR_OBD_FOUND_NO_GAUGES_HELP_MSG 	= "NO HAY DESCRIPCION";

					STR_GAUGES_FOUND_NO_OBD 			= "Dispositivo OBD No Encontrado";
					STR_GAUGES_FOUND_NO_OBD_HELP_MSG 	= "NO HAY DESCRIPCION";

					STR_GAUGE_NOT_CONNECTED 		= "No Se Encuentra Medidor";
					STR_GAUGE_NOT_CONFIGURED		= "Medidor No Configurado";
					STR_CONFIGURING_GAUGE			= "Configurando Medidor";
					STR_REMOVE_GAUGES				= "Eliminar Medidores";
					STR_REMOVE						= "Eliminar";
					
					STR_SAVING						= "Guardando...";
					
					STR_PID 						= "PID";
					
					STR_SELECT_VEHICLE				= "Seleccione Vehículo";
					
					STR_ILLUMINATION				= "iluminación";
					STR_BACKLIGHT					= "Fondo";
					STR_PEAK_RECALL					= "Peak Recall";
					STR_SIMPLE						= "NO_TEXT";
					STR_ADVANCED					= "NO_TEXT";
					STR_BRIGHTNESS					= "Brillo";
					
					STR_WHITE						= "Blanco";
					STR_RED							= "Rojo";
					STR_GREEN						= "Verde";
					STR_BLUE						= "Azul";
					STR_YELLOW						= "Amarillo";
					STR_ORANGE						= "Anaranjado";
					STR_PURPLE						= "Morado";
					STR_CUSTOM						= "Personalizado";
					
					STR_ALARMS						= "Alertas";
					STR_ALARM						= "Alerta";
					STR_SETTINGS					= "Ajustes";
					STR_ABOUT						= "Acerca de";
					STR_EDIT						= "Editar";
					STR_DONE						= "Hecho";
					STR_BACK						= "Atrás";
					STR_CANCEL						= "Cancelar";
					STR_SAVE						= "Guardar";
					STR_DISCARD_CHANGES				= "Descartar Cambios";

					STR_OK							= "OK";
					STR_YES							= "Si";
					STR_RETRY						= "Reintentar";
					STR_NO							= "No";
					STR_REVERT						= "Revertir";
					
					STR_MODEL						= "Modelo: ";
					STR_ID							= "ID: ";
					STR_MIN							= "Minimo";
					STR_MAX							= "Maximo";
					STR_CLEAR						= "Borrar";
					
					STR_BOOST_VAC_GAUGE				= "Medidor de Boost/Vacío";
					STR_BOOST_GAUGE					= "Medidor de Boost";
					STR_TRANS_TEMP_GAUGE			= "Transmisión Medidor de Temperatura";
					STR_POWER_GAUGE					= "Medidor de Potencia";
					STR_WIDEBAND_GAUGE				= "Medidor de Banda Ancha";
					STR_FUEL_PRESS_GAUGE			= "Medidor de Presión de Combustible";
					STR_TACHOMETER					= "Tacómetro";
					STR_SPEEDOMETER					= "Velocímetro";
					STR_WATER_TEMP_GAUGE			= "Medidor de Temperatura del Agua";
					STR_OIL_PRESS_GAUGE				= "Indicador de Presión de Aceite";
					STR_EXHAUST_GAS_TEMP_GAUGE		= "Medidor de Temperatura del Gas de Escape";
					STR_BLOWER_PRESS_GAUGE			= "Medidor de Presión del Soplador";
					STR_OIL_TEMP_GAUGE				= "Medidor de Temperatura del Aceite";
					STR_FUEL_LEVEL_GAUGE			= "Medidor de Nivel de Combustible";
					STR_VOLTMETER_GAUGE				= "Voltímetro";
					STR_AIR_INTAKE_TEMP_GAUGE		= "Toma de Aire Medidor de Temperatura";
					STR_GENERAL_TEMP_GAUGE			= "Medidor de Temperatura";
					STR_GENERAL_PRESS_GAUGE			= "Medidor de Presión ";
					STR_INTAKE_AIR_TEMP_GAUGE		= "Toma de Aire Medidor de Temperatura";
					STR_UNIT_FAHRENHEIT				= " °F";
					STR_UNIT_PSI					= " PSI";
					STR_UNIT_INHG_PSI				= " inHg/PSI";
					STR_UNIT_AIR_FUEL				= " AIRE/COMBUSTIBLE";
					STR_UNIT_RPM					= " RPM";
					
				} break;

				// The default branch catches every code other than "es", so the app always ends up
				// with English when the language is unknown.
				default : {
					STR_SEARCHING_FOR_DEVICES 		= "Searching For Devices...";
					// The embedded "\n" splits this message over two lines wherever the text
					// control renders newlines.
					STR_COMMUNICATING_WITH_VEHICLE	= "Communicating With\nVehicle...";

					STR_OBD_DONGLE 					= "OBDII Dongle";
					STR_NO_DEVICES_FOUND 			= "No Devices Found";
					STR_NO_DEVICES_FOUND_HELP_MSG 	= "Please make sure that this device is connected to the TallaBexWiFi_XXXX network and that the OBDII device is powered up.";

					STR_OBD_FOUND_NO_GAUGES 			= "No Gauges Found";
					STR_OBD_FOUND_NO_GAUGES_HELP_MSG 	= "Connect gauges help message....";

					STR_GAUGES_FOUND_NO_OBD 			= "No OBD Dongle Found";
					STR_GAUGES_FOUND_NO_OBD_HELP_MSG 	= "";

					STR_GAUGE_NOT_CONNECTED 		= "Gauge not found on network!";
					STR_GAUGE_NOT_CONFIGURED		= "Gauge not configured!";
					STR_CONFIGURING_GAUGE			= "Configuring Gauge";
					STR_REMOVE_GAUGES				= "Remove Gauges";
					STR_REMOVE						= "Remove";

					STR_SAVING						= "Saving...";

					STR_PID 						= "PID";

					STR_SELECT_VEHICLE				= "Select Vehicle";

					STR_ILLUMINATION				= "Illumination";
					STR_BACKLIGHT					= "Backlight";
					STR_PEAK_RECALL					= "Peak Recall";
					STR_SIMPLE						= "Simple";
					STR_ADVANCED					= "Advanced";
					STR_BRIGHTNESS					= "Brightness";

					STR_WHITE						= "White";
					STR_RED							= "Red";
					STR_GREEN						= "Green";
					STR_BLUE						= "Blue";
					STR_YELLOW						= "Yellow";
					STR_ORANGE						= "Orange";
					STR_PURPLE						= "Purple";
					STR_CUSTOM						= "Custom";

					STR_ALARMS						= "Alarms";
					STR_ALARM						= "Alarm";
					STR_SETTINGS					= "Settings";
					STR_ABOUT						= "About";
					STR_EDIT						= "Edit";
					STR_DONE						= "Done";
					STR_BACK						= "Back";
					STR_CANCEL						= "Cancel";
					STR_SAVE						= "Save";
					STR_DISCARD_CHANGES				= "Discard Changes";

					STR_OK							= "OK";
					STR_YES							= "Yes";
					STR_RETRY						= "Retry";
					STR_NO							= "No";
					STR_REVERT						= "Revert";
					
					STR_MODEL						= "Model: ";
					STR_ID							= "ID: ";
					STR_MIN							= "Min";
					STR_MAX							= "Max";
					STR_CLEAR						= "Clear";
					
					STR_BOOST_VAC_GAUGE				= "Boost/Vacuum Gauge";
					STR_BOOST_GAUGE					= "Boost Gauge";
					STR_TRANS_TEMP_GAUGE			= "Transmission Temperature Gauge";
					STR_POWER_GAUGE					= "Power Gauge";
					STR_WIDEBAND_GAUGE				= "Wideband Gauge";
					STR_FUEL_PRESS_GAUGE			= "Fuel Pressure Gauge";
					STR_TACHOMETER					= "Tachometer";
					STR_SPEEDOMETER					= "Speedometer";
					STR_WATER_TEMP_GAUGE			= "Water Temperature Gauge";
					STR_OIL_PRESS_GAUGE				= "Oil Pressure Gauge";
					STR_EXHAUST_GAS_TEMP_GAUGE		= "Exhaust Gas Temperature Gauge";
					STR_BLOWER_PRESS_GAUGE			= "Blower Pressure Gauge";
					STR_OIL_TEMP_GAUGE				= "Oil Temperature Gauge";
					STR_FUEL_LEVEL_GAUGE			= "Fuel Level Gauge";
					STR_VOLTMETER_GAUGE				= "Voltmeter";
					STR_AIR_INTAKE_TEMP_GAUGE		= "Intake Air Temperature Gauge";
					STR_GENERAL_TEMP_GAUGE			= "Temperature Gauge";
					STR_GENERAL_PRESS_GAUGE			= "Pressure Gauge";
					STR_INTAKE_AIR_TEMP_GAUGE		= "Intake Air Temperature Gauge";
					STR_UNIT_FAHRENHEIT				= " °F";
					STR_UNIT_PSI					= " PSI";
					STR_UNIT_INHG_PSI				= " inHg/PSI";
					STR_UNIT_AIR_FUEL				= " AIR/FUEL";
					STR_UNIT_RPM					= " RPM";
					
				} break;
			}
		}

    	/// <summary>
    	/// Maps a numeric status code to a short English description, using one fixed string per
    	/// known code. The result ignores ConfigureLanguage and never returns null.
    	/// </summary>
    	public static string GetErrorDescription(
    		int error )
		{
			// Codes 0 through 14 are listed one by one, and then 252 through 255. Anything else,
			// such as 15, 100 or -1, reaches the default case.
			switch (error) {
				// Code 0 still gets a description, so a caller can show the text for any code
				// without first checking for success.
				case 0: {
					return "Success";
				}
				case 1: {
					return "Gauge Not Found";
				} 
				case 2: {
					return "Data Storage Failure";
				} 
				case 3: {
					return "Unknown Peak Recall Clear Type";
				}
				case 4: {
					return "Unsupported Structure Version";
				}
				case 5: {
					return "Gauge Storage Limit Exceeded";
				}
				case 6: {
					return "Pid Storage Limit Exceeded";
				}
				case 7: {
					return "Pid Not Found";
				}
				case 8: {
					return "Pid Data Invalid";
				}
				case 9: {
					return "Pid Data Too Long";
				}
				case 10: {
					return "Pid Data Too Short";
				}
				case 11: {
					return "Alarm Not Found";
				}
				case 12: {
					return "Alarm Storage Limit Exceeded";
				}
				case 13: {
					return "Alarm Data Invalid";
				}
				case 14: {
					return "Alarm Data Too Long";
				}
				case 252: {
					return "Unsupported Packet Type";
				}
				case 253: {
					// Code 253 returns the same text as code 4. A caller that needs to tell those
					// two apart must keep the number and not rely on the text.
					return "Unsupported Structure Version";
				}
				case 254: {
					return "Sequence Error";
				}
				case 255: {
					return "Device Timeout, Check Connection";
				}
				// An unknown code yields "-" rather than an exception. A caller can always display
				// the result, but it cannot tell one unlisted code from another.
				default:
					return "-";
			}
		}
    }
}
