/*
 * Defines the decoded form of packets exchanged with the devices. PacketData carries the header
 * fields every packet shares, and each subclass fixes type to one PACKET_TYPE constant in its
 * constructor and adds that reply's payload fields. The "Status" subclasses add no payload, so for
 * them only the header fields matter. All fields are public and start at their defaults until
 * filled in.
 */
using System;

namespace BrariNix
{
	/// <summary>
	/// error, status and sequence are left at zero here, and subclasses leave them at zero too, so
	/// they hold nothing until set from a received packet.
	/// </summary>
	public class PacketData
	{
		public PacketData ()
		{
		}

		public byte error;
		public ushort type;
		public byte status;
		public byte sequence;
	}

	public class GetGaugeCountPacketData : PacketData
	{
		public GetGaugeCountPacketData ()
		{
			// Each subclass sets type in its constructor, so an instance's type already names its
			// packet kind before any bytes are decoded.
			this.type = PACKET_TYPE.CONFIG_GET_GAUGE_COUNT;
		}

		public byte configuredGaugeCount;
	}

	public class GetGaugeDataByIndexPacketData : PacketData
	{
		public GetGaugeDataByIndexPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_GET_GAUGE_DATA_BY_INDEX;
		}

		public NodeData nodedata;
	}

	public class SetGaugeDataStatusPacketData : PacketData
	{
		public SetGaugeDataStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_SET_GAUGE_DATA;
		}
	}

	public class RemoveGaugeStatusPacketData : PacketData
	{
		public RemoveGaugeStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_REMOVE_GAUGE;
		}
	}

	public class ClearPeakRecallStatusPacketData : PacketData
	{
		public ClearPeakRecallStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_CLEAR_PEAK_RECALL;
		}
	}


	public class GetPidCountPacketData : PacketData
	{
		public GetPidCountPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_GET_PID_COUNT;
		}

		public byte pidCount;
		/// <summary>
		/// pidCount is a byte and pidKeys a separate array; nothing in this class ties the array
		/// length to the count.
		/// </summary>
		public uint[] pidKeys;
	}

	public class SetPidDataStatusPacketData : PacketData
	{
		public SetPidDataStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_SET_PID_DATA;
		}
	}

	public class RemovePidStatusPacketData : PacketData
	{
		public RemovePidStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_REMOVE_PID;
		}
	}

	public class GetAlarmCountPacketData : PacketData
	{
		public GetAlarmCountPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_GET_ALARM_COUNT;
		}

		public byte configuredAlarmCount;
	}

	public class GetAlarmDataByIndexPacketData : PacketData
	{
		public GetAlarmDataByIndexPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_GET_ALARM_DATA_BY_INDEX;
		}

		public AlarmData alarmdata;
	}

	public class SetAlarmDataStatusPacketData : PacketData
	{
		public SetAlarmDataStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_SET_ALARM_DATA;
		}

		public byte index;
	}

	public class RemoveAlarmByIndexStatusPacketData : PacketData
	{
		public RemoveAlarmByIndexStatusPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_REMOVE_ALARM_BY_INDEX;
		}

		public byte index;
	}

	public class VehicleIdentificationPacketData : PacketData {
		public VehicleIdentificationPacketData ()
		{
			this.type = PACKET_TYPE.CONFIG_GET_VEHICLE_IDENTIFICATION;
		}

		/// <summary>
		/// idtype says how to read the raw bytes in data.
		/// </summary>
		public AMP_IDENTIFICATION_TYPE idtype;
		public byte[] data;
	}


	public class GaugeFirmwareACKPacketData : PacketData
	{
		public GaugeFirmwareACKPacketData ()
		{
			this.type = PACKET_TYPE.FIRMWARE_GAUGE_ACK;
		}

		public byte[] sourceNodeAddress;
		/// <summary>
		/// type is always FIRMWARE_GAUGE_ACK here; this field holds the type code of the packet the
		/// gauge is acknowledging.
		/// </summary>
		public UInt16 packetTypeAcknowledged;
		public byte[] ackData;
	}

	public class GaugeFirmwareNACKPacketData : PacketData
	{
		public GaugeFirmwareNACKPacketData ()
		{
			this.type = PACKET_TYPE.FIRMWARE_GAUGE_NACK;
		}

		public byte[] sourceNodeAddress;
		/// <summary>
		/// The NACK counterpart of packetTypeAcknowledged: the type code of the packet the gauge
		/// rejected, with nackData as its extra bytes.
		/// </summary>
		public UInt16 packetTypeNotAcknowledged;
		public byte[] nackData;
	}

}
