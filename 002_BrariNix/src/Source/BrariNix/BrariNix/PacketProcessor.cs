/*
 * Turns raw datagram bytes into typed response objects, and pairs outgoing requests with the
 * response that comes back. ProcessPacket checks the 'A','M' header, picks a handler by the
 * big-endian type field, checks the trailing CRC and passes only the body to that handler. Each
 * handler parses fixed offsets into a new result object, stores it in the static returnPacketData
 * and raises the static b_msgReceived flag. The two send methods clear that flag, send over UDP
 * and poll it in 10 ms steps until a matching response shows up or the time and retries run out.
 * Those two static fields are the only link between the receive path and the send loops.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace BrariNix
{
    /// <summary>
    /// Small byte-array helpers that the handlers below use to slice fields out of a packet body.
    /// </summary>
    public static class MyPacketProccessorExtensions
    {
        /// <summary>
        /// Copies length bytes starting at start into a new array, so a caller can keep the result
        /// after the source buffer changes. A range that runs past the end of b throws instead of
        /// being shortened.
        /// </summary>
        public static byte[] subarray(this byte[] b,int start, int length)
        {
            var a = new byte[length];
            for(int i =0; i<length; i++)
            {
                a[i] = b[i + start];
            }
            return a;
        }

        /// <summary>
        /// Decodes the whole array as UTF-8 despite the name. Zero padding in a fixed 32-byte field
        /// stays in the string as '\0' characters.
        /// </summary>
        public static String ToAsciiString(this byte[] b)
        {
            return Encoding.UTF8.GetString(b, 0, b.Length);
        }
    }

    static class PacketProcessor
    {
        private static String STR_UNRECOGNIZED_STRUCTURE = "Unrecognized Structure Version: ";

        /// <summary>
        /// The signature every handler shares: it receives only the body, with the 6-byte header
        /// and 2-byte CRC already removed.
        /// </summary>
        public delegate void ProccessorFunction(byte[] data);

        /// <summary>
        /// Set by msgReceived at the end of a handler, and cleared and polled by the send methods.
        /// </summary>
        static bool b_msgReceived = false;

        /// <summary>
        /// Holds the most recent parsed response. Each handler swaps it for a new object, so a
        /// later packet of any handled type replaces an earlier one before the send loop reads it.
        /// </summary>
        static PacketData returnPacketData = null;

        /// <summary>
        /// Unknown types return quietly and are never CRC-checked. Heartbeats go through the same
        /// path but update the node list instead of returnPacketData.
        /// </summary>
        public static void ProcessPacket(byte[] data)
        {
            int size_of_data = data.Length;
            int data_index = 0;
            ProccessorFunction currentfunction = null;
            // Eight bytes is the size of an empty frame: 'A','M', two size bytes, two type bytes
            // and the two CRC bytes.
            if (size_of_data < 8)
            {
                return;
            }

            // right minimum size
            byte byte1 = data[data_index++];
            byte byte2 = data[data_index++];
            if (byte1 != 'A' || byte2 != 'M')
            {
                return;
            }

            // The declared size bytes are read but never compared. Every length below comes from
            // data.Length instead.
            byte sizehighbyte = data[data_index++];
            byte sizelowbyte = data[data_index++];

            // get the packet type
            ushort packettype = (ushort)((data[data_index++] << 8) + data[data_index++]);

            // Decode packet types
            switch (packettype)
            {

                case PACKET_TYPE.HEART_BEAT:
                    currentfunction = ProcessHeartBeat;
                    break;

                case PACKET_TYPE.CONFIG_GAUGE_COUNT:
                    currentfunction = ProcessGaugeCount;
                    break;

                case PACKET_TYPE.CONFIG_GAUGE_DATA_BY_INDEX:
                    currentfunction = ProcessGaugeData;
                    break;

                case PACKET_TYPE.CONFIG_SET_GAUGE_DATA_STATUS:
                    currentfunction = ProcessSetGaugeDataStatus;
                    break;

                case PACKET_TYPE.CONFIG_REMOVE_GAUGE_STATUS:
                    currentfunction = ProcessRemoveGaugeStatus;
                    break;

                case PACKET_TYPE.CONFIG_CLEAR_PEAK_RECALL_STATUS:
                    currentfunction = ProcessClearPeakRecallStatus;
                    break;

                case PACKET_TYPE.CONFIG_PID_COUNT:
                    currentfunction = ProcessPidCount;
                    break;

                case PACKET_TYPE.CONFIG_SET_PID_DATA_STATUS:
                    currentfunction = ProcessSetPidDataStatus;
                    break;

                case PACKET_TYPE.CONFIG_REMOVE_PID_STATUS:
                    currentfunction = ProcessRemovePidStatus;
                    break;

                case PACKET_TYPE.CONFIG_ALARM_COUNT:
                    currentfunction = ProcessAlarmCount;
                    break;

                case PACKET_TYPE.CONFIG_ALARM_DATA_BY_INDEX:
                    currentfunction = ProcessAlarmDataByIndex;
                    break;

                case PACKET_TYPE.CONFIG_SET_ALARM_DATA_STATUS:
                    currentfunction = ProcessSetAlarmDataStatus;
                    break;

                case PACKET_TYPE.CONFIG_REMOVE_ALARM_BY_INDEX_STATUS:
                    currentfunction = ProcessRemoveAlarmByIndexStatus;
                    break;

                case PACKET_TYPE.CONFIG_VEHICLE_IDENTIFICATION:
                    currentfunction = ProcessVehicleIdentification;
                    break;

                case PACKET_TYPE.FIRMWARE_GAUGE_ACK:
                    currentfunction = ProcessFirmwareGaugeACK;
                    break;

                case PACKET_TYPE.FIRMWARE_GAUGE_NACK:
                    currentfunction = ProcessFirmwareGaugeNACK;
                    break;

                // A type with no handler leaves currentfunction null, so the packet is dropped
                // without any further work.
                default:
                    break;
            }

            if (currentfunction != null)
            {
                // Uses the same CRC routine PacketFormat applies when it builds packets, run over
                // everything except the last two bytes. The received CRC is stored high byte
                // first.
                var crc = PacketFormat.CalculateCrc(data, size_of_data - 2);
                var data_crc = (data[size_of_data - 2] << 8) + (data[size_of_data - 1]);
                if (crc != data_crc)
                {
                    return;
                }

                // The body runs from offset 6 up to the CRC. For a 20-byte packet that is bytes 6
                // through 17, which is 12 bytes.
                var modpacket = data.subarray(data_index, size_of_data - 2 - data_index);
                currentfunction(modpacket);
            }
        }

        /// <summary>
        /// Needs at least 106 body bytes: command, version, 2-byte type, 6-byte address and three
        /// 32-byte strings. The 2-byte status at offsets 106–107 is optional.
        /// </summary>
        private static void ProcessHeartBeat(byte[] data)
        {
            int loc = 0;
            if (data.Length < 106)
            {
                return;
            }

            byte command = data[loc++];
            byte version = data[loc++];

            ushort packettype = (ushort)((data[loc++] << 8) + data[loc++]);

            byte[] addr = data.subarray(loc, 6);
            loc += 6;
            // Uses fixed offsets that match loc after the address (10, 42 and 74), so each string
            // keeps its zero padding.
            string model = data.subarray(10, 32).ToAsciiString();
            string fw = data.subarray(42, 32).ToAsciiString();
            string sn = data.subarray(74, 32).ToAsciiString();

            ushort status = 0;

            // A shorter heartbeat leaves status at 0.
            if (data.Length >= 108)
            {
                status = (ushort)((data[106] << 8) + data[107]);
            }

            // Accepts a node when its type field has the DISPLAY_GAUGE bit set, or when the field
            // equals the HEART_BEAT packet type. Any other node type is ignored without error.
            if ((packettype & NODE_TYPE.DISPLAY_GAUGE) > 0 || packettype == PACKET_TYPE.HEART_BEAT)
            {
                NodeData node = DataController.getNodeByAddress(addr);

                // A node seen for the first time is added using the model, firmware and serial
                // strings from this heartbeat. Later heartbeats only update the fields set below.
                if (node == null)
                {
                    node = DataController.addNode(packettype, addr, model, fw, sn);
                }

                node.rawfirmwarestring = sn;
                node.status = status;

                // "NodeChange" fires only when a node moves from disconnected to connected, not on
                // every heartbeat.
                if (!node.connected)
                {
                    node.connected = true;
                    DataController.FireEvent("NodeChange", node);
                }

                // Stores the current local time as a millisecond count taken from DateTime.Now
                // ticks.
                node.lastHeartBeatTimeStamp = new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds;
            }
        }

        /// <summary>
        /// The body is command, sequence, status and count, one byte each, so fewer than 4 bytes is
        /// rejected.
        /// </summary>
        private static void ProcessGaugeCount(byte[] data)
        {
            if (data.Length < 4)
            {
                return;
            }

            int loc = 0;

            // The result is published before its fields are filled in. The flag is raised only
            // after parsing finishes.
            GetGaugeCountPacketData retdata = new GetGaugeCountPacketData();
            returnPacketData = retdata;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];
            retdata.configuredGaugeCount = data[loc++];

            msgReceived();
        }

        /// <summary>
        /// 71 bytes covers 4 one-byte fields, the 2-byte type, 6-byte address, 32-byte model,
        /// brightness, 3-byte color, dimming mode, two peak-recall type bytes each followed by 8
        /// bytes, and the 4-byte pidKey.
        /// </summary>
        private static void ProcessGaugeData(byte[] data)
        {
            if (data.Length < 71)
            {
                return;
            }

            GetGaugeDataByIndexPacketData retdata = new GetGaugeDataByIndexPacketData();
            returnPacketData = retdata;

            int size = data.Length;
            int loc = 0;

            loc++; // command
            retdata.sequence = data[loc++];
            byte index = data[loc++];
            retdata.status = data[loc++];

            ushort type = (ushort)((data[loc++] << 8) +data[loc++]);
            byte[] addr = data.subarray(loc,6);
            loc += 6;
            string model = data.subarray(loc, 32).ToAsciiString();
            loc += 32;

            //create a node with just the type, address, and model
            retdata.nodedata  = new NodeData(type, addr, model, "", "");
            retdata.nodedata.configuredIndex = index;

            //add control data
            retdata.nodedata.brightness1 = data[loc++];
            // C# evaluates the operands left to right, so the three loc++ reads run in order. For
            // example, 0x12, 0x34, 0x56 gives 0x123456.
            retdata.nodedata.color1 = (UInt32)((data[loc++] << 16) + (data[loc++] << 8) +data[loc++]);

            retdata.nodedata.dimmingMode = data[loc++];

            retdata.nodedata.peakRecallTypeMax = data[loc++];
            retdata.nodedata.peakRecallMax = data.subarray(loc,8);
            loc += 8;
            retdata.nodedata.peakRecallTypeMin = data[loc++];
            retdata.nodedata.peakRecallMin = data.subarray(loc, 8);
            loc += 8;
            // The pidKey is read high byte first. Bytes 0x00, 0x00, 0x01, 0x02 give 0x102.
            retdata.nodedata.pidKey = (UInt32)((data[loc++] << 24) + (data[loc++] << 16) + (data[loc++] << 8) + data[loc++]);

            msgReceived();
        }

        private static void ProcessSetGaugeDataStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            SetGaugeDataStatusPacketData retdata = new SetGaugeDataStatusPacketData();
            returnPacketData = retdata;

            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        private static void ProcessRemoveGaugeStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            RemoveGaugeStatusPacketData retdata = new RemoveGaugeStatusPacketData();
            returnPacketData = retdata;

            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        private static void ProcessClearPeakRecallStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            ClearPeakRecallStatusPacketData retdata = new ClearPeakRecallStatusPacketData();
            returnPacketData = retdata;

            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        private static void ProcessPidCount(byte[] data)
        {
            // The count byte at offset 3 sets the required length: 4 header bytes plus 4 per key.
            // A count of 2 needs 12 bytes, so a shorter body is dropped before any key is read.
            if (data.Length < 4 || data.Length < 4 + 4 * data[3])
            {
                return;
            }

            GetPidCountPacketData retdata = new GetPidCountPacketData();
            returnPacketData = retdata;

            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];
            retdata.pidCount = data[loc++];

            retdata.pidKeys = new uint[retdata.pidCount];
            for(int index =0; index<retdata.pidCount; index++)
            {
                UInt32 val;
                val = (UInt32)data[loc++]<<24;
                val += (UInt32)data[loc++] << 16;
                val += (UInt32)data[loc++] << 8;
                val += data[loc++];
                retdata.pidKeys[index] = val;
            }

            msgReceived();
        }

        private static void ProcessSetPidDataStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            SetPidDataStatusPacketData retdata = new SetPidDataStatusPacketData();
            returnPacketData = retdata;
            int size = data.Length;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        private static void ProcessRemovePidStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            RemovePidStatusPacketData retdata = new RemovePidStatusPacketData();
            returnPacketData = retdata;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        private static void ProcessAlarmCount(byte[] data)
        {
            if (data.Length < 4)
            {
                return;
            }

            GetAlarmCountPacketData retdata = new GetAlarmCountPacketData();
            returnPacketData = retdata;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];
            retdata.configuredAlarmCount = data[loc++];

            msgReceived();
        }

        /// <summary>
        /// 23 bytes is the fixed part of an alarm record. Everything after it is the expression
        /// text.
        /// </summary>
        private static void ProcessAlarmDataByIndex(byte[] data)
        {
            if (data.Length < 23)
            {
                return;
            }

            GetAlarmDataByIndexPacketData retdata = new GetAlarmDataByIndexPacketData();
            returnPacketData = retdata;
            int size = data.Length;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];

            var alarmdata = new AlarmData();
            alarmdata.index = data[loc++];

            // In this response the alarm index comes before the status byte, unlike the order in
            // the other status replies.
            retdata.status = data[loc++];

            alarmdata.address = data.subarray(loc, 6);
            loc += 6;

            alarmdata.enabled = data[loc++];
            alarmdata.priority = data[loc++];
            alarmdata.lightingmode = data[loc++];
            alarmdata.brightness1 = data[loc++];
            alarmdata.color1 = (UInt32)((data[loc++] << 16) + (data[loc++] << 8) + data[loc++]);
            alarmdata.brightness2 = data[loc++];
            alarmdata.color2 = (UInt32)((data[loc++] << 16) + (data[loc++] << 8) + data[loc++]);
            alarmdata.color1duration = data[loc++];
            alarmdata.color2duration = data[loc++];
            // Takes every remaining byte as the expression. An exactly 23-byte body gives an empty
            // string.
            alarmdata.expression = data.subarray(loc, size - loc).ToAsciiString();

            retdata.alarmdata = alarmdata;

            msgReceived();
        }

        private static void ProcessSetAlarmDataStatus(byte[] data)
        {
            if (data.Length < 4)
            {
                return;
            }

            SetAlarmDataStatusPacketData retdata = new SetAlarmDataStatusPacketData();
            returnPacketData = retdata;
            int size = data.Length;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];
            // This status reply carries a fourth byte with the alarm index, which is why the
            // minimum length here is 4.
            retdata.index = data[loc++];

            msgReceived();
        }

        private static void ProcessRemoveAlarmByIndexStatus(byte[] data)
        {
            if (data.Length < 3)
            {
                return;
            }

            RemoveAlarmByIndexStatusPacketData retdata = new RemoveAlarmByIndexStatusPacketData();
            returnPacketData = retdata;
            int loc = 0;

            loc++; // command

            retdata.sequence = data[loc++];
            retdata.status = data[loc++];

            msgReceived();
        }

        /// <summary>
        /// The 4 header bytes plus a fixed 512-byte identification block come to 516. Any bytes
        /// past that are ignored.
        /// </summary>
        private static void ProcessVehicleIdentification(byte[] data)
        {
            if (data.Length < 516)
            {
                return;
            }

            VehicleIdentificationPacketData retdata = new VehicleIdentificationPacketData();
            returnPacketData = retdata;

            int loc = 0;

            loc++; // command
            retdata.sequence = data[loc++];
            retdata.status = data[loc++];
            retdata.idtype = (AMP_IDENTIFICATION_TYPE)data[loc++];
            retdata.data = data.subarray(loc, 512);

            msgReceived();
        }

        /// <summary>
        /// Firmware replies have no sequence byte. The layout is command, 6-byte source address,
        /// 2-byte acknowledged type and 32 bytes of extra data, 41 bytes in all.
        /// </summary>
        private static void ProcessFirmwareGaugeACK(byte[] data)
        {
            if (data.Length < 41)
            {
                return;
            }

            GaugeFirmwareACKPacketData retdata = new GaugeFirmwareACKPacketData();
            returnPacketData = retdata;
            int size = data.Length;
            int loc = 0;

            loc++; // command

            retdata.sourceNodeAddress = data.subarray(loc,6);
            loc += 6;

            retdata.packetTypeAcknowledged = (ushort)((data[loc++] << 8) + data[loc++]);
            retdata.ackData = data.subarray(loc, 32);
            loc += 32;

            msgReceived();
        }

        /// <summary>
        /// Uses the same 41-byte layout as the ACK handler, but fills the NACK result fields.
        /// </summary>
        private static void ProcessFirmwareGaugeNACK(byte[] data)
        {
            if (data.Length < 41)
            {
                return;
            }

            GaugeFirmwareNACKPacketData retdata = new GaugeFirmwareNACKPacketData();
            returnPacketData = retdata;
            int size = data.Length;
            int loc = 0;

            loc++; // command

            retdata.sourceNodeAddress = data.subarray(loc, 6);
            loc += 6;

            retdata.packetTypeNotAcknowledged = (ushort)((data[loc++] << 8) + data[loc++]);
            retdata.nackData = data.subarray(loc, 32);
            loc += 32;

            msgReceived();
        }

        /// <summary>
        /// Called last in every non-heartbeat handler, so a poller that sees true also finds
        /// returnPacketData fully parsed.
        /// </summary>
        private static void msgReceived()
        {
            b_msgReceived = true;
        }

        /// <summary>
        /// The timeout is in milliseconds, polled in 10 ms steps. Retrys is the number of sends, so
        /// a retrys of 0 or less returns TIMEOUT without sending anything.
        /// </summary>
        public static PacketData sendAndReceiveMsgWithTimeout(byte[] msg, byte sequence, int timeout, int retrys)
        {

            // Reads the request type from bytes 4–5 of the framed message built by
            // PacketFormat.createPacket.
            ushort packettype = (ushort)((msg[4] << 8) + msg[5]);

            while (retrys > 0)
            {
                retrys--;

                // The flag is cleared before each send, so a response that arrived before this
                // attempt is not counted.
                b_msgReceived = false;
               
                UDP_Socket.UDPSocket.Send(msg);

                int time = 0;
                int delay_increment = 10;

                // With a timeout of 100, each attempt polls 10 times. A timeout under 10 still
                // waits one 10 ms step, since the check happens after the delay.
                while (time < timeout)
                {

                    System.Threading.Tasks.Task.Delay(delay_increment).Wait();
                    time += delay_increment;

                    if (b_msgReceived)
                    {
                        // A sequence mismatch only marks the result with PACKET_ERROR.SEQUENCE. It
                        // is still returned if the type check below passes.
                        if(sequence != returnPacketData.sequence)
                        {
                            returnPacketData.error = PACKET_ERROR.SEQUENCE;
                        }

                        // A response whose type differs leaves the flag set, and the loop keeps
                        // polling until time runs out.
                        if (returnPacketData.type == packettype)
                        {

                            return returnPacketData;
                        }
                    } // note loop will timeout
                }

            }
            // Both status and error are set to TIMEOUT so that callers checking either field see
            // the failure.
            return new PacketData() { status = PACKET_ERROR.TIMEOUT, error = PACKET_ERROR.TIMEOUT };
        }

        //firmware update specific function
        public static PacketData sendAndReceiveFirmwareUpdateMsgWithTimeout(byte[] msg, int timeout, int retrys)
        {
            // The flag is cleared once here rather than before each retry, so a reply that lands
            // during an earlier attempt's wait still counts.
            b_msgReceived = false;

            while (retrys > 0)
            {

                retrys--;

                UDP_Socket.UDPSocket.Send(msg);

                int time = 0;
                int delay_increment = 10;

                while (time < timeout)
                {

                    System.Threading.Tasks.Task.Delay(delay_increment).Wait();
                    time += delay_increment;

                    if (b_msgReceived)
                    {

                        // Any ACK or NACK is accepted, whatever packet type or address it refers
                        // to. Callers must check packetTypeAcknowledged or sourceNodeAddress
                        // themselves.
                        if (returnPacketData.type == PACKET_TYPE.FIRMWARE_GAUGE_ACK 
                            || returnPacketData.type == PACKET_TYPE.FIRMWARE_GAUGE_NACK)
                        {
                            return returnPacketData;
                        }

                    } // note loop will timeout
                }

            }
            return new PacketData() { status = PACKET_ERROR.TIMEOUT, error = PACKET_ERROR.TIMEOUT };
        }
    }
}
