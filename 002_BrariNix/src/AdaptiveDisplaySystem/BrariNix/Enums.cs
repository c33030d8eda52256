/*
 * Defines the numeric codes for packet types, configuration status results, packet errors, node
 * types, dimming, lighting, gauge data formats and peak-recall clearing, plus two small enums.
 * Most are const byte or UInt16 fields in static classes rather than enums, so they can be
 * compared with or assigned to byte and UInt16 values without a cast.
 */
using System;

namespace BrariNix
{
    /// <summary>
    /// The first member is 1, so default(AMP_IDENTIFICATION_TYPE), which is 0, matches no named
    /// member.
    /// </summary>
    public enum AMP_IDENTIFICATION_TYPE
    {
        VEHICLE_VIN = 1,
        CHRYSLER_VARIANT = 2
    }
    /// <summary>
    /// Success is 0x00 and the error codes run from 0x01 to 0x0F, so any nonzero value here means a
    /// failure.
    /// </summary>
    public static class AmpConfigStatus
    {
        public const byte Success = 0x00;
        public const byte Error_GaugeNotFound = 0x01;
        public const byte Error_DataStorageIOFailure = 0x02;
        public const byte Error_UnknownPeakRecallClearType = 0x03;
        public const byte Error_UnsupportedStructVersion = 0x04;
        public const byte Error_GaugeStorageLimitExceeded = 0x05;
        public const byte Error_PidStorageLimitExceeded = 0x06;
        public const byte Error_PidNotFound = 0x07;
        public const byte Error_PidDataInvalid = 0x08;
        public const byte Error_PidDataTooLong = 0x09;
        public const byte Error_PidDataTooShort = 0x0A;
        public const byte Error_AlarmNotFound = 0x0B;
        public const byte Error_AlarmStorageLimitExceeded = 0x0C;
        public const byte Error_AlarmDataInvalid = 0x0D;
        public const byte Error_AlarmDataTooLong = 0x0E;
        public const byte Error_VehicleIdentificationFailure = 0x0F;
    }
    /// <summary>
    /// The modes run from 1 to 5; a zero byte matches no mode.
    /// </summary>
    public static class DIMMING_MODE
    {
        public const byte APP = 1;
        public const byte WIRE = 2;
        public const byte ADDITIVE = 3;
        public const byte LOWER_VAL = 4;
        public const byte GREATER_VAL = 5;
    }
    /// <summary>
    /// The codes run from 1 to 3; 0 is not a defined data type.
    /// </summary>
    public static class GAUGE_DATA_TYPE
    {
        public const byte UINT32 = 1;
        public const byte INT32 = 2;
        public const byte FLOAT32 = 3;
    }
    public static class LIGHTING_MODE
    {
        public const byte NORMAL = 1;
        public const byte FLASHING = 2;
    }
    /// <summary>
    /// DISPLAY_GAUGE and DISPLAY_GAUGE_ANALOG share the high byte 0x10, unlike the other two node
    /// types, whose high byte is 0x00.
    /// </summary>
    public static class NODE_TYPE
    {
        public const UInt16 OBDII_DONGLE = 0x0001;
        public const UInt16 COMPUTING_DEVICE = 0x0002;
        public const UInt16 DISPLAY_GAUGE = 0x1000;
        public const UInt16 DISPLAY_GAUGE_ANALOG = 0x1001;
    }
    /// <summary>
    /// Portrait is 0, so default(Orientation) is Portrait.
    /// </summary>
    public enum Orientation
    {
        Portrait,
        Landscape
    }
    /// <summary>
    /// These codes sit at the top of the byte range, 0xFC to 0xFF, so they never overlap the
    /// AmpConfigStatus values 0x00 to 0x0F.
    /// </summary>
    public static class PACKET_ERROR
    {
        public const byte TYPE = 0xFC;
        public const byte STRUCTURE_VERSION = 0xFD;
        public const byte SEQUENCE = 0xFE;
        public const byte TIMEOUT = 0xFF;
    }
    /// <summary>
    /// Codes are grouped by high byte: 0x00 for runtime traffic, 0x10 for configuration and 0xF0
    /// for firmware upgrade.
    /// </summary>
    public static class PACKET_TYPE
    {
        public const UInt16 HEART_BEAT = 0x0001;

        public const UInt16 GUAGE_DATA = 0x0002;

        public const UInt16 CONFIG_ENTER = 0x1001;
        public const UInt16 CONFIG_EXIT = 0x1002;

        /// <summary>
        /// From here on, each request's paired constant is the next value, for example
        /// CONFIG_GET_GAUGE_COUNT 0x1003 and CONFIG_GAUGE_COUNT 0x1004.
        /// </summary>
        public const UInt16 CONFIG_GET_GAUGE_COUNT = 0x1003;
        public const UInt16 CONFIG_GAUGE_COUNT = 0x1004;

        public const UInt16 CONFIG_GET_GAUGE_DATA_BY_INDEX = 0x1005;
        public const UInt16 CONFIG_GAUGE_DATA_BY_INDEX = 0x1006;

        public const UInt16 CONFIG_SET_GAUGE_DATA = 0x1007;
        public const UInt16 CONFIG_SET_GAUGE_DATA_STATUS = 0x1008;

        public const UInt16 CONFIG_REMOVE_GAUGE = 0x1009;
        public const UInt16 CONFIG_REMOVE_GAUGE_STATUS = 0x100A;

        public const UInt16 CONFIG_CLEAR_PEAK_RECALL = 0x100B;
        public const UInt16 CONFIG_CLEAR_PEAK_RECALL_STATUS = 0x100C;

        public const UInt16 CONFIG_GET_PID_COUNT = 0x100D;
        public const UInt16 CONFIG_PID_COUNT = 0x100E;

        public const UInt16 CONFIG_SET_PID_DATA = 0x100F;
        public const UInt16 CONFIG_SET_PID_DATA_STATUS = 0x1010;

        public const UInt16 CONFIG_REMOVE_PID = 0x1011;
        public const UInt16 CONFIG_REMOVE_PID_STATUS = 0x1012;

        public const UInt16 CONFIG_GET_ALARM_COUNT = 0x1013;
        public const UInt16 CONFIG_ALARM_COUNT = 0x1014;

        public const UInt16 CONFIG_GET_ALARM_DATA_BY_INDEX = 0x1015;
        public const UInt16 CONFIG_ALARM_DATA_BY_INDEX = 0x1016;

        public const UInt16 CONFIG_SET_ALARM_DATA = 0x1017;
        public const UInt16 CONFIG_SET_ALARM_DATA_STATUS = 0x1018;

        public const UInt16 CONFIG_REMOVE_ALARM_BY_INDEX = 0x1019;
        public const UInt16 CONFIG_REMOVE_ALARM_BY_INDEX_STATUS = 0x101A;

        public const UInt16 CONFIG_GET_VEHICLE_IDENTIFICATION = 0x101B;
        public const UInt16 CONFIG_VEHICLE_IDENTIFICATION = 0x101C;

        public const UInt16 FIRMWARE_UPGRADE_START = 0xF001;
        public const UInt16 FIRMWARE_UPGRADE_DATA = 0xF002;
        public const UInt16 FIRMWARE_UPGRADE_FINISH = 0xF003;
        public const UInt16 FIRMWARE_GAUGE_ACK = 0xF004;
        public const UInt16 FIRMWARE_GAUGE_NACK = 0xF005;
    }
    /// <summary>
    /// ALL is the only clear type defined here.
    /// </summary>
    public static class PEAK_RECALL_CLEAR
    {
        public const byte ALL = 1;
    }
}
