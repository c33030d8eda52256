using System;

namespace BrariNix
{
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
			this.type = 4099;
		}

		public byte configuredGaugeCount;
	}

	public class GetGaugeDataByIndexPacketData : PacketData
	{
		public GetGaugeDataByIndexPacketData ()
		{
			this.type = 4101;
		}

		public NodeData nodedata;
	}

	public class SetGaugeDataStatusPacketData : PacketData
	{
		public SetGaugeDataStatusPacketData ()
		{
			this.type = 4103;
		}
	}

	public class RemoveGaugeStatusPacketData : PacketData
	{
		public RemoveGaugeStatusPacketData ()
		{
			this.type = 4105;
		}
	}

	public class ClearPeakRecallStatusPacketData : PacketData
	{
		public ClearPeakRecallStatusPacketData ()
		{
			this.type = 4107;
		}
	}


	public class GetPidCountPacketData : PacketData
	{
		public GetPidCountPacketData ()
		{
			this.type = 4109;
		}

		public byte pidCount;
		public uint[] pidKeys;
	}

	public class SetPidDataStatusPacketData : PacketData
	{
		public SetPidDataStatusPacketData ()
		{
			this.type = 4111;
		}
	}

	public class RemovePidStatusPacketData : PacketData
	{
		public RemovePidStatusPacketData ()
		{
			this.type = 4113;
		}
	}

	public class GetAlarmCountPacketData : PacketData
	{
		public GetAlarmCountPacketData ()
		{
			this.type = 4115;
		}

		public byte configuredAlarmCount;
	}

	public class GetAlarmDataByIndexPacketData : PacketData
	{
		public GetAlarmDataByIndexPacketData ()
		{
			this.type = 4117;
		}

		public AlarmData alarmdata;
	}

	public class SetAlarmDataStatusPacketData : PacketData
	{
		public SetAlarmDataStatusPacketData ()
		{
			this.type = 4119;
		}

		public byte index;
	}

	public class RemoveAlarmByIndexStatusPacketData : PacketData
	{
		public RemoveAlarmByIndexStatusPacketData ()
		{
			this.type = 4121;
		}

		public byte index;
	}

	public class VehicleIdentificationPacketData : PacketData {
		public VehicleIdentificationPacketData ()
		{
			this.type = 4123;
		}

		public AMP_IDENTIFICATION_TYPE idtype;
		public byte[] data;
	}


	public class GaugeFirmwareACKPacketData : PacketData
	{
		public GaugeFirmwareACKPacketData ()
		{
			this.type = 61444;
		}

		public byte[] sourceNodeAddress;
		public UInt16 packetTypeAcknowledged;
		public byte[] ackData;
	}

	public class GaugeFirmwareNACKPacketData : PacketData
	{
		public GaugeFirmwareNACKPacketData ()
		{
			this.type = 61445;
		}

		public byte[] sourceNodeAddress;
		public UInt16 packetTypeNotAcknowledged;
		public byte[] nackData;
	}

}
