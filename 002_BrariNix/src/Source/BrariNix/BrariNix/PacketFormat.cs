using System;
using System.Linq;
using System.Text;

namespace BrariNix
{
	public static class PacketFormat
	{
		// Packet Type constants
		private const ushort PACKET_TYPE_GENERIC = 0x0001;
		private const ushort PACKET_TYPE_VEHICLE_GAUGE_DATA = 0x0002;

		private const ushort PACKET_TYPE_CONFIG_ENTER = 0x1001;
		private const ushort PACKET_TYPE_CONFIG_EXIT = 0x1002;
		private const ushort PACKET_TYPE_CONFIG_GET_GAUGE_COUNT = 0x1003;
		private const ushort PACKET_TYPE_CONFIG_GET_GAUGE_DATA_BY_INDEX = 0x1005;
		private const ushort PACKET_TYPE_CONFIG_SET_GAUGE_DATA = 0x1007;
		private const ushort PACKET_TYPE_CONFIG_REMOVE_GAUGE = 0x1009;
		private const ushort PACKET_TYPE_CONFIG_CLEAR_PEAK_RECALL = 0x100B;
		private const ushort PACKET_TYPE_CONFIG_GET_PID_COUNT = 0x100D;
		private const ushort PACKET_TYPE_CONFIG_SET_PID_DATA = 0x100F;
		private const ushort PACKET_TYPE_CONFIG_REMOVE_PID = 0x1011;
		private const ushort PACKET_TYPE_CONFIG_GET_ALARM_COUNT = 0x1013;
		private const ushort PACKET_TYPE_CONFIG_GET_ALARM_DATA_BY_INDEX = 0x1015;
		private const ushort PACKET_TYPE_CONFIG_SET_ALARM_DATA = 0x1017;
		private const ushort PACKET_TYPE_CONFIG_REMOVE_ALARM_BY_INDEX = 0x1019;
		private const ushort PACKET_TYPE_CONFIG_GET_VEHICLE_IDENTIFICATION = 0x101B;

		private const ushort PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_START = 0xF001;
		private const ushort PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_DATA = 0xF002;
		private const ushort PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_FINISH = 0xF003;

		//CRC16 Calculation
		private static ushort[] crc_table = new ushort[16] { 0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50a5, 0x60c6, 0x70e7,
																0x8108, 0x9129, 0xa14a, 0xb16b, 0xc18c, 0xd1ad, 0xe1ce, 0xf1ef};


		public static byte[] createPacket(ushort type, byte[] data)
		{
			// calc packet size
			int packet_size = data.Length + 8;
			byte[] packet = new byte[packet_size];
			int packet_index = 0;

			// Fill in framing or header 
			packet[packet_index++] = (byte)'A';
			packet[packet_index++] = (byte)'M';
			packet[packet_index++] = (byte)((packet_size >> 8) & 0xFF);
			packet[packet_index++] = (byte)((packet_size) & 0xFF);
			packet[packet_index++] = (byte)((type >> 8) & 0xFF);
			packet[packet_index++] = (byte)((type) & 0xFF);

			// fill in the body
			Buffer.BlockCopy(data, 0, packet, packet_index, data.Length);
			packet_index += data.Length;

			// do the CRC
			var crc = CalculateCrc(packet, (packet_size - 2));

			// append the CRC to the packet
			packet[packet_index++] = (byte)((crc >> 8) & 0xFF);
			packet[packet_index++] = (byte)((crc) & 0xFF);
			return packet;
		}

		/// <summary>
		/// Create HeartBeat packet
		/// 
		/// Command: 0x01
		/// Version: 0x01
		/// Type (2 bytes)
		/// Node Address (6 bytes)
		/// Model Number (32 bytes)
		/// Firmware Number (32 bytes)
		/// Serial Number (32 bytes)
		/// Status (2 bytes)
		/// </summary>
		/// <returns></returns>
		public static byte[] createHeartBeatPacket()
		{
			byte[] data = new byte[108]; // size of heartbeat with extended data
			int index = 0;

			// fill in the body
			data[index++] = 0x01; //command
			data[index++] = 0x01; //version
			data[index++] = 0x00; //type
			data[index++] = 0x02;
			data[index++] = 0x00; //node address
			data[index++] = 0x00;
			data[index++] = 0x00;
			data[index++] = 0x00;
			data[index++] = 0x00;
			data[index++] = 0x00;

			//model number
			index += 32;

			//firmware number
			index += 32;

			//serial number
			index += 32;

			//status
			data[index++] = (byte)0x00;
			data[index++] = (byte)0x01;

			//create packet
			return createPacket(PACKET_TYPE_GENERIC, data);
		}

		public static byte[] createGaugeDataPacket(NodeData nodedata)
		{
			byte[] data = new byte[28];
			int index = 0;

			data[index++] = 0x01;

			// copy in the node address
			for (int i = 0; i < 6; i++)
			{
				data[index++] = nodedata.address[i];
			}

			// put in data
			data[index++] = nodedata.dataType;
			byte[] temp = BitConverter.GetBytes(nodedata.dataValue);
			data[index++] = temp[3];
			data[index++] = temp[2];
			data[index++] = temp[1];
			data[index++] = temp[0];
			data[index++] = 0;
			data[index++] = 0;
			data[index++] = 0;
			data[index++] = 0;
			data[index++] = nodedata.lightingMode;
			data[index++] = nodedata.brightness1;
			data[index++] = (byte)(nodedata.color1 >> 16);
			data[index++] = (byte)(nodedata.color1 >> 8);
			data[index++] = (byte)(nodedata.color1);
			data[index++] = nodedata.brightness2;
			data[index++] = (byte)(nodedata.color2 >> 16);
			data[index++] = (byte)(nodedata.color2 >> 8);
			data[index++] = (byte)(nodedata.color2);
			data[index++] = nodedata.color1Duration;
			data[index++] = nodedata.color2Duration;
			data[index++] = nodedata.dimmingMode;

			return createPacket(PACKET_TYPE_VEHICLE_GAUGE_DATA, data);
		}

		/// <summary>
		/// Enter configuration mode
		/// 
		/// command(1):
		///			0x01
		///	duration(1)
		///		time until the connected product will exit configuration mode in 0.5s increments, 
		///		such that the real time equals duration * 0.5.
		///	</summary>
		public static byte[] createConfigEnterPacket(byte duration)
		{
			byte[] data = new byte[0x02];
			data[0] = 0x01;
			data[1] = duration;
			return createPacket(PACKET_TYPE_CONFIG_ENTER, data);
		}

		/// <summary>
		/// Exit configuration mode
		///	command(1):
		///			0x01
		///	</summary>
		public static byte[] createConfigExitPacket()
		{
			byte[] data = new byte[0x01];
			data[0] = 0x01;
			return createPacket(PACKET_TYPE_CONFIG_EXIT, data);
		}

		/// <summary>
		/// Get Gauge Count
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge /// </summary>
		public static byte[] createConfigGetGaugeCountPacket(byte sequence)
		{
			byte[] data = new byte[0x02];
			data[0] = 0x01;
			data[1] = sequence;
			return createPacket(PACKET_TYPE_CONFIG_GET_GAUGE_COUNT, data);
		}

		/// <summary>
		/// Get Gauge Data By Index
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge 
		///	index(1)
		///		index of gauge to request (0 through gaugeCount-1)
		/// </summary>
		public static byte[] createConfigGetGaugeDataByIndexPacket(byte sequence, byte index)
		{
			byte[] data = new byte[0x03];
			data[0] = 0x01;
			data[1] = sequence;
			data[2] = index;
			return createPacket(PACKET_TYPE_CONFIG_GET_GAUGE_DATA_BY_INDEX, data);
		}

		/// <summary>
		/// Set Gauge Data
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge 		
		///	type(2)
		/// 		gauge type classification
		///	address(6)
		///		node address of gauge to set brightness
		///	model(32)
		///		node model number
		///     brightness1(1)
		///     color1(3)
		///     dimmingMode(1)
		///     pidKey(4)
		/// </summary>
		public static byte[] createConfigSetGaugeDataPacket(byte sequence, NodeData nodedata)
		{
			byte[] data = new byte[51];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			data[index++] = (byte)(nodedata.type >> 8);
			data[index++] = (byte)(nodedata.type);
			for (int i = 0; i < 6; i++)
			{
				data[index++] = nodedata.address[i];
			}
			var modelbytes = Encoding.UTF8.GetBytes(nodedata.model);

			for (int i = 0; i < 32; i++)
			{
				data[index++] = i < modelbytes.Length ? modelbytes[i] : (byte)0x00;
			}
			data[index++] = nodedata.brightness1;
			data[index++] = (byte)(nodedata.color1 >> 16);
			data[index++] = (byte)(nodedata.color1 >> 8);
			data[index++] = (byte)(nodedata.color1 >> 0);
			data[index++] = nodedata.dimmingMode;
			var pidKeyBytes = nodedata.pidKey.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = pidKeyBytes[i];
			}

			return createPacket(PACKET_TYPE_CONFIG_SET_GAUGE_DATA, data);
		}

		/// <summary>
		/// Remove gauge
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge 		
		///	address(6)
		///		node address of gauge to remove
		/// </summary>
		public static byte[] createConfigRemoveGaugePacket(byte sequence, NodeData nodedata)
		{
			byte[] data = new byte[8];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			for (int i = 0; i < 6; i++)
			{
				data[index++] = nodedata.address[i];
			}

			return createPacket(PACKET_TYPE_CONFIG_REMOVE_GAUGE, data);
		}

		/// <summary>
		/// Clear Peak and Recall Data
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge 		
		///	address(6)
		///		node address of gauge to clear
		///		0xFFFFFFFFFFFF clears all
		///	type(1)
		///		Specify which peak recall type to be cleared
		///		0x00 = clear all, 0x01 = atmospheric, 0x02 = differential vacuum
		///		0x03 = differential pressure
		/// </summary>
		public static byte[] createConfigClearPeakRecallPacket(byte sequence, NodeData nodedata, byte clearType)
		{
			byte[] data = new byte[9];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			for (int i = 0; i < 6; i++)
			{
				data[index++] = nodedata.address[i];
			}

			data[index++] = clearType;

			return createPacket(PACKET_TYPE_CONFIG_CLEAR_PEAK_RECALL, data);
		}

		/// <summary>
		/// Get PID Count
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge /// </summary>
		public static byte[] createConfigGetPidCountPacket(byte sequence)
		{
			byte[] data = new byte[2];
			data[0] = 0x01;
			data[1] = sequence;
			return createPacket(PACKET_TYPE_CONFIG_GET_PID_COUNT, data);
		}

		/// <summary>
		/// PackedStructure 
		///	{
		///	    pidKey          4
		///	    pid_src_info_t  4
		///			typedef enum
		///			{
		///			    AMP_PIDSRC_OBD = 0,   //OBD pid
		///			    AMP_PIDSRC_USER = 1,   //OEM proprietary or UDS pid 
		///			    AMP_PIDSRC_ANALOG = 2,   //Analog Input 
		///			    AMP_PIDSRC_TEMP = 3   //Temperature Sensor 
		///			}eSrcPIDType_t;
		///	    protocolID      4
		///		    typedef enum
		///		    {
		///				J1850PWM     = 1,    /* SAE J1850 PWM (41.6 kbaud) */
		///				J1850VPW     = 2,    /* SAE J1850 VPW (10.4/41.6 kbaud) */
		///				ISO9141      = 3,    /* ISO 9141 */
		///				ISO14230     = 4,    /* ISO 14230 (KWP2000) */
		///				CAN          = 5,    /* ISO 11898 CAN */
		///				ISO15765     = 6,    /* ISO 15765 CAN */
		///				SCI_A_ENGINE = 7,    /* SubAru engines */
		///				SCI_A_TRANS  = 8,    /* SubAru transmission */
		///				CAN_BUS_CODE      = 9,    /* CAN transmission */
		///				SCP    = 10,   /* GM scp */
		///				J1708  = 11,   /* SAE J1708 */
		///				Analog = 13,   /* Analog Input. */
		///				Temp  = 14,   /* Temperature Sensor */
		///			} protocolID_t;
		///	    flags           4
		///	    transmitid      4
		///	    receiveid       4
		///	    alternaterxID   4
		///	    mode            4
		///	    parameterid     4
		///	    byteoffset      4
		///	    bytecount       4
		///	    updateinterval  4
		///	    scalingtype     4
		///	        typedef enum
		///				{
		///					PID_DATATYPE_RAW      = 0,
		///					PID_DATATYPE_LINEAR_1 = 1, 
		///					PID_DATATYPE_LINEAR_2 = 2,
		///					PID_DATATYPE_LAST = 3
		///				}scalingtype_t;
		///	    scalinginfo     variable
		/// }
		/// command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge /// </summary>
		public static byte[] createConfigSetPidDataPacket(byte sequence, ModulePidData.PidDataItem piddataitem)
		{
			byte[] data = new byte[55 + piddataitem.scalinginfo.Length];
			int index = 0;

			data[index++] = 0x01;
			data[index++] = sequence;
			byte[] b;
			b = piddataitem.pidkey.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}

			b = piddataitem.pidtype.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.protocolid.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.flags.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.transmitid.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.receiveid.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.altreceiveid.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.mode.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.parameterid.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.byteoffset.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.bytecount.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.updateinterval.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			b = piddataitem.scalingtype.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = b[i];
			}
			var scalinginfo = Encoding.UTF8.GetBytes(piddataitem.scalinginfo);
			for (int i = 0; i < scalinginfo.Length; i++)
			{
				data[index++] = i < scalinginfo.Length ? scalinginfo[i] : (byte)0x00;
			}

			return createPacket(PACKET_TYPE_CONFIG_SET_PID_DATA, data);
		}

		/// <summary>
		/// Remove Pid
		///	command(1):
		///			0x01
		///	sequence(1)
		///		sequence number used to identify response packets from the gauge	
		///	PidKey			4
		/// </summary>
		public static byte[] createConfigRemovePidPacket(byte sequence, uint pidkey)
		{
			byte[] data = new byte[6];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;

			var pidkeybytes = pidkey.GetBytes();
			for (int i = 0; i < 4; i++)
			{
				data[index++] = pidkeybytes[i];
			}
			return createPacket(PACKET_TYPE_CONFIG_REMOVE_PID, data);
		}

		public static byte[] createConfigGetAlarmCountPacket(byte sequence)
		{
			byte[] data = new byte[2];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			return createPacket(PACKET_TYPE_CONFIG_GET_ALARM_COUNT, data);
		}

		public static byte[] createConfigGetAlarmDataByIndexPacket(byte sequence, byte index)
		{
			byte[] data = new byte[3];
			data[0] = 0x01;
			data[1] = sequence;
			data[2] = index;
			return createPacket(PACKET_TYPE_CONFIG_GET_ALARM_DATA_BY_INDEX, data);
		}

		public static byte[] createConfigSetAlarmDataPacket(byte sequence, AlarmData alarmdata)
		{
			byte[] data = new byte[23 + alarmdata.expression.Length];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			data[index++] = alarmdata.index;
			for (int i = 0; i < 6; i++)
			{
				data[index++] = alarmdata.address[i];
			}
			data[index++] = alarmdata.enabled;
			data[index++] = alarmdata.priority;
			data[index++] = alarmdata.lightingmode;
			data[index++] = alarmdata.brightness1;
			data[index++] = (byte)(alarmdata.color1 >> 16);
			data[index++] = (byte)(alarmdata.color1 >> 8);
			data[index++] = (byte)(alarmdata.color1);
			data[index++] = alarmdata.brightness2;
			data[index++] = (byte)(alarmdata.color2 >> 16);
			data[index++] = (byte)(alarmdata.color2 >> 8);
			data[index++] = (byte)(alarmdata.color2);
			data[index++] = alarmdata.color1duration;
			data[index++] = alarmdata.color2duration;
			byte[] expressionbytes = Encoding.UTF8.GetBytes(alarmdata.expression);

			for (int i = 0; i < expressionbytes.Length; i++)
			{
				data[index++] = i < expressionbytes.Length ? expressionbytes[i] : (byte)0x00;
			}

			return createPacket(PACKET_TYPE_CONFIG_SET_ALARM_DATA, data);
		}

		public static byte[] createConfigRemoveAlarmByIndexPacket(byte sequence, AlarmData alarmdata)
		{
			byte[] data = new byte[3];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			data[index++] = alarmdata.index;
			return createPacket(PACKET_TYPE_CONFIG_REMOVE_ALARM_BY_INDEX, data);
		}

		public static byte[] createConfigGetVehicleIdentification(byte sequence, AMP_IDENTIFICATION_TYPE idtype)
		{
			byte[] data = new byte[3];
			int index = 0;
			data[index++] = 0x01;
			data[index++] = sequence;
			data[index++] = (byte)idtype;
			return createPacket(PACKET_TYPE_CONFIG_GET_VEHICLE_IDENTIFICATION, data);
		}

		/// <summary>
		/// Start Upgrade from a File
		///	command(1):
		///			0x01
		///	targetAddress(6)
		///		the address of the gauge to update
		///	file name(32)
		///	byte size of file(4)
		///	number of packets(2)
		/// </summary>
		public static byte[] createFirmwareUpgradeStartPacket(byte[] targetAddress, string fileName32bytes, uint byteSizeOfFile, uint numberOfPackets)
		{
			byte[] data = new byte[45];
			int index = 0;

			data[index++] = 0x01;
			for (int x = 0; x < 6; x++)
			{
				data[index++] = targetAddress[x];
			}
			var bytes = Encoding.UTF8.GetBytes(fileName32bytes);
			for (int x = 0; x < 32; x++)
			{
				data[index++] = x < bytes.Length ? bytes[x] : (byte)0x00;
			}
			var sizebytes = byteSizeOfFile.GetBytes();
			for (int x = 0; x < 4; x++)
			{
				data[index++] = sizebytes[x];
			}
			data[index++] = (byte)(numberOfPackets >> 8);
			data[index++] = (byte)(numberOfPackets);
			return createPacket(PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_START, data);
		}

		/// <summary>
		/// command(1):
		///			0x01
		/// targetaddress           6
		/// packet number           2
		/// data                    1024
		/// </summary>
		/// <param name="targetAddress"></param>
		/// <param name="packetNumber"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static byte[] createFirmwareUpgradeDataPacket(byte[] targetAddress, ushort packetNumber, byte[] data)
		{
			byte[] packetdata = new byte[1033];
			int index = 0;

			packetdata[index++] = 0x01;
			for (int x = 0; x < 6; x++)
			{
				packetdata[index++] = targetAddress[x];
			}
			packetdata[index++] = (byte)(packetNumber >> 8);
			packetdata[index++] = (byte)(packetNumber);
			for (int x = 0; x < 1024 && x < data.Length; x++)
			{
				packetdata[index++] = data[x];
			}

			return createPacket(PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_DATA, packetdata);
		}

		/// <summary>
		/// command(1):
		///			0x01
		/// targetaddress       6
		/// filename            32
		/// </summary>
		/// <param name="targetAddress"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static byte[] createFirmwareUpgradeFinishPacket(byte[] targetAddress, string fileName)
		{
			byte[] data = new byte[39];
			int index = 0;

			data[index++] = 0x01;
			for (int x = 0; x < 6; x++)
			{
				data[index++] = targetAddress[x];
			}
			var bytes = Encoding.UTF8.GetBytes(fileName);
			for (int x = 0; x < 32; x++)
			{
				data[index++] = x < bytes.Length ? bytes[x] : (byte)0x00;
			}

			return createPacket(PACKET_TYPE_GAUGE_FIRMWARE_UPGRADE_FINISH, data);
		}

		public static ushort CalculateCrc(byte[] data, int len)
		{
			int da;
			ushort crc = 0;
			ushort index = 0;

			while (len-- > 0)
			{
				da = (crc >> 12) ^ (data[index] >> 4);
				crc = (ushort)(crc_table[da & 0x0f] ^ (crc << 4));
				da = (crc >> 12) ^ (data[index] & 0x0f);
				crc = (ushort)(crc_table[da & 0x0f] ^ (crc << 4));
				index++;
			}
			return (ushort)(crc & 0xffff);
		}

	}

}
