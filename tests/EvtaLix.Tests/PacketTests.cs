/*
 * Sends packets built by PacketFormat to a device object and decodes its replies through the app's
 * own PacketProcessor, an internal class reached by reflection. LoopSocket is registered as the
 * app's IUDPSocket. Its Send passes the bytes to the device and at once feeds each reply back into
 * ProcessPacket, so a whole request and its reply finish inside one call. Each test gets a new
 * device and sequence counter, but the static socket fields and DataController are shared, hence
 * the "App state" collection. Tests cover framing and CRC, heartbeats, the gauge, PID and alarm
 * tables, vehicle identification, gauge data, the firmware block protocol, and how bad or
 * mismatched replies end up.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using BrariNix;
using ModulePidData;
using UDP_Socket;
using Xunit;
using DeviceStandIn = EvtaLixDevice.Device;

namespace EvtaLix.Tests
{
    // The app's packets (PacketFormat) read by the device stand-in, and its replies decoded by the app's
    // PacketProcessor (internal: reached by reflection) through the app's UDP_Socket on a loop-through socket.
    [Collection("App state")]
    public class PacketTests
    {
        /// <summary>
        /// Connect, SubscribeToDataReceived and Close do nothing, because replies are pushed into
        /// the app directly from Send rather than through a subscription.
        /// </summary>
        public class LoopSocket : IUDPSocket
        {
            /// <summary>
            /// The fields are static because DependencyService creates the socket instance itself.
            /// The test constructor sets them before every test.
            /// </summary>
            public static DeviceStandIn Device;
            public static Func<byte[], byte[]> Change; // alters each reply on its way to the app

            public void Connect(string address, int port) { }
            public void Send(byte[] data)
            {
                // Replies go back through the test class's Receive, which invokes
                // PacketProcessor.ProcessPacket as a heartbeat or reply from the network would.
                foreach (byte[] reply in Device.Handle(data))
                    Receive(Change == null ? reply : Change(reply));
            }
            public void SubscribeToDataReceived(Action<byte[]> dataReceived) { }
            public void Close() { }
        }

        /// <summary>
        /// PacketProcessor is internal, so it is found by name in the assembly that holds
        /// PacketFormat.
        /// </summary>
        static readonly Type Processor = typeof(PacketFormat).Assembly.GetType("BrariNix.PacketProcessor");
        static readonly byte[] Oil = { 2, 0, 0, 0x91, 0x52, 1 }, Dongle = { 2, 0, 0, 0x91, 0x10, 1 };
        readonly DeviceStandIn device = new DeviceStandIn();
        /// <summary>
        /// Starts at 0 for each test instance; Request pre-increments it, so the first request
        /// carries 1, and as a byte it wraps after 255.
        /// </summary>
        byte seq;

        public PacketTests()
        {
            Xamarin.Forms.DependencyService.Register<IUDPSocket, LoopSocket>();
            LoopSocket.Device = device;
            LoopSocket.Change = null;
        }

        /// <summary>
        /// ProcessPacket is static, so the target passed to Invoke is null.
        /// </summary>
        static void Receive(byte[] packet) => Processor.GetMethod("ProcessPacket").Invoke(null, new object[] { packet });

        /// <summary>
        /// Arguments are evaluated left to right, so build(++seq) runs first and the seq passed
        /// next is the same number the packet carries. The remaining arguments are passed as 100
        /// and 1.
        /// </summary>
        PacketData Request(Func<byte, byte[]> build) =>
            (PacketData)Processor.GetMethod("sendAndReceiveMsgWithTimeout").Invoke(null, new object[] { build(++seq), seq, 100, 1 });

        /// <summary>
        /// Firmware packets carry no sequence argument; they are matched on the reply alone.
        /// </summary>
        static PacketData Firmware(byte[] packet) =>
            (PacketData)Processor.GetMethod("sendAndReceiveFirmwareUpdateMsgWithTimeout").Invoke(null, new object[] { packet, 100, 1 });

        /// <summary>
        /// All gauges share the Oil address, so packets that name a gauge find the same table entry
        /// whatever pidKey is given. The color, brightness and dimming values are checked after a
        /// round trip.
        /// </summary>
        static NodeData Gauge(uint pidKey) =>
            new NodeData(NODE_TYPE.DISPLAY_GAUGE, Oil, "9152-T", "", "") { pidKey = pidKey, color1 = 0x12AB34, brightness1 = 80, dimmingMode = DIMMING_MODE.WIRE };

        static PidDataItem Pid(uint key) =>
            new PidDataItem("Oil", "Engine_OilPressure", "Pressure_KiloPascals", key, 1, 6, 64, 0x7E0, 0x7E8, 0, 8, 554, 3, 1, 100, 1, "*4.0|/1.0|+0.0");

        [Fact]
        public void CreatePacket_FramesSizeTypeBodyAndXmodemCrc()
        {
            // For a 2-byte body the size field is 10: 2 bytes "AM", 2 size, 2 type, 2 body and 2
            // CRC. The type 0x1003 is stored high byte first.
            byte[] p = PacketFormat.createPacket(0x1003, new byte[] { 1, 7 });

            Assert.Equal(new byte[] { (byte)'A', (byte)'M', 0, 10, 0x10, 0x03, 1, 7 }, p.Take(8));
            // The CRC covers the first 8 bytes and is stored high byte first in the last two.
            Assert.Equal(PacketFormat.CalculateCrc(p, 8), (p[8] << 8) + p[9]);
            // 0x31C3 is the standard CRC-16/XMODEM check value for "123456789".
            Assert.Equal(0x31C3, PacketFormat.CalculateCrc(Encoding.ASCII.GetBytes("123456789"), 9));
        }

        [Fact]
        public void Heartbeats_ListDongleAndGaugesWithFirmwareAndConfigModeStatus()
        {
            DataController.NodeList.Clear();
            DataController.Dongle = new NodeData(1, new byte[6], "9110", "", ""); // known dongle: no fetch task starts
            // The device gives no reply to a heartbeat from the app.
            Assert.Empty(device.Handle(PacketFormat.createHeartBeatPacket()));
            device.Handle(PacketFormat.createConfigEnterPacket(20));
            // Each heartbeat the device emits is fed through ProcessPacket, which adds or updates
            // nodes in DataController.NodeList.
            device.Heartbeats().ToList().ForEach(Receive);

            Assert.Equal(5, DataController.NodeList.Count);
            NodeData oil = DataController.getNodeByAddress(Oil), dongle = DataController.getNodeByAddress(Dongle);
            // The oil gauge reports 1.04, so with a newer version in the table an update shows as
            // available.
            Assert.Equal(("FW0643", "1.01", "1.04", true), (oil.FirmwareName, oil.BootloaderFirmwareVersion, oil.FirmwareVersion, oil.FirmwareUpdateAvailable));
            Assert.Equal(("9110", "v1.10", NodeData.NODE_STATUS.DONGLE_NORMAL_CONFIG_MODE), (dongle.model, dongle.FirmwareVersion, dongle.enum_status));

            // After config exit, a new round of heartbeats moves the dongle from config mode to
            // vehicle connected.
            device.Handle(PacketFormat.createConfigExitPacket());
            device.Heartbeats().ToList().ForEach(Receive);
            Assert.Equal(NodeData.NODE_STATUS.DONGLE_NORMAL_VEHICLE_CONNECTED, dongle.enum_status);
        }

        [Fact]
        public void GaugeTable_SetCountGetByIndexRemove()
        {
            Assert.Equal(0, Request(s => PacketFormat.createConfigSetGaugeDataPacket(s, Gauge(40000862))).status);
            Assert.Equal(1, ((GetGaugeCountPacketData)Request(PacketFormat.createConfigGetGaugeCountPacket)).configuredGaugeCount);

            NodeData got = ((GetGaugeDataByIndexPacketData)Request(s => PacketFormat.createConfigGetGaugeDataByIndexPacket(s, 0))).nodedata;
            Assert.Equal((NODE_TYPE.DISPLAY_GAUGE, "9152-T", 40000862u, 0x12AB34u, (byte)80, DIMMING_MODE.WIRE),
                (got.type, got.model, got.pidKey, got.color1, got.brightness1, got.dimmingMode));
            // Checked apart from the tuple, because a tuple compares its array members by
            // reference, while Assert.Equal on two arrays compares their elements.
            Assert.Equal(Oil, got.address);

            // Removal succeeds although this gauge's pidKey is 0, so the device does not match on
            // the PID key. A second remove and a read at index 0 then find nothing.
            Assert.Equal(0, Request(s => PacketFormat.createConfigRemoveGaugePacket(s, Gauge(0))).status);
            Assert.Equal(AmpConfigStatus.Error_GaugeNotFound, Request(s => PacketFormat.createConfigRemoveGaugePacket(s, Gauge(0))).status);
            Assert.Equal(AmpConfigStatus.Error_GaugeNotFound, Request(s => PacketFormat.createConfigGetGaugeDataByIndexPacket(s, 0)).status);
        }

        [Fact]
        public void PeakRecall_ReadFromGaugeDataAndCleared()
        {
            Request(s => PacketFormat.createConfigSetPidDataPacket(s, Pid(40000862)));
            Request(s => PacketFormat.createConfigSetGaugeDataPacket(s, Gauge(40000862)));
            // Ticks let the device move the gauge value, so that peak min and max differ before
            // they are read back.
            for (int i = 0; i < 5; i++) device.Tick();

            NodeData got = ((GetGaugeDataByIndexPacketData)Request(s => PacketFormat.createConfigGetGaugeDataByIndexPacket(s, 0))).nodedata;
            // Min must sit at least 1 below max, both inside 0 to 100 as plain floats, and the
            // text is in psi for this model.
            Assert.InRange(got.getPeakRecallMin(), 0f, got.getPeakRecallMax() - 1);
            Assert.InRange(got.getPeakRecallMax(), 1f, 100f);
            Assert.EndsWith(" psi", got.getPeakRecallMax_str());

            Assert.Equal(0, Request(s => PacketFormat.createConfigClearPeakRecallPacket(s, Gauge(0), PEAK_RECALL_CLEAR.ALL)).status);
            got = ((GetGaugeDataByIndexPacketData)Request(s => PacketFormat.createConfigGetGaugeDataByIndexPacket(s, 0))).nodedata;
            // After a clear of all peaks, the whole eight-byte max field reads back as zeros.
            Assert.Equal(new byte[8], got.peakRecallMax);
        }

        [Fact]
        public void PidTable_SetCountRemove()
        {
            PidDataItem pid = Pid(40000862);
            Assert.Equal(0, Request(s => PacketFormat.createConfigSetPidDataPacket(s, pid)).status);

            var stored = device.PidTable.Single();
            // The device keeps the numeric fields in this order; key and scaling text are stored
            // apart from them.
            Assert.Equal(new[] { pid.pidtype, pid.protocolid, pid.flags, pid.transmitid, pid.receiveid, pid.altreceiveid, pid.mode,
                pid.parameterid, pid.byteoffset, pid.bytecount, pid.updateinterval, pid.scalingtype }, stored.Fields);
            Assert.Equal((pid.pidkey, pid.scalinginfo), (stored.Key, stored.ScalingInfo));
            var count = (GetPidCountPacketData)Request(PacketFormat.createConfigGetPidCountPacket);
            Assert.Equal(new[] { 40000862u }, count.pidKeys);

            Assert.Equal(0, Request(s => PacketFormat.createConfigRemovePidPacket(s, 40000862)).status);
            Assert.Equal(AmpConfigStatus.Error_PidNotFound, Request(s => PacketFormat.createConfigRemovePidPacket(s, 40000862)).status);
        }

        [Fact]
        public void PidTable_WhenFull_AnswersStorageLimit()
        {
            // The lambda captures the loop variable, but Request calls it before the next pass, so
            // each packet carries its own key from 1 up to MaxPids.
            for (uint key = 1; key <= DeviceStandIn.MaxPids; key++)
                Request(s => PacketFormat.createConfigSetPidDataPacket(s, Pid(key)));

            // One more key past MaxPids is refused with the storage limit status.
            Assert.Equal(AmpConfigStatus.Error_PidStorageLimitExceeded, Request(s => PacketFormat.createConfigSetPidDataPacket(s, Pid(999))).status);
        }

        [Fact]
        public void AlarmTable_SetCountGetByIndexRemove()
        {
            // The alarm packet is built while this gauge is the selected node.
            DataController.SelectedNode = Gauge(40000862);
            var alarm = new AlarmData { address = Oil, lightingmode = LIGHTING_MODE.FLASHING, color1 = 0xFF0000, color2 = 0x0000FF, color1duration = 3 };
            alarm.expression = "pid(40000862)>=50";

            var set = (SetAlarmDataStatusPacketData)Request(s => PacketFormat.createConfigSetAlarmDataPacket(s, alarm));
            // The first alarm stored gets status 0 at index 0.
            Assert.Equal(((byte)0, (byte)0), (set.status, set.index));
            Assert.Equal(1, ((GetAlarmCountPacketData)Request(PacketFormat.createConfigGetAlarmCountPacket)).configuredAlarmCount);

            AlarmData got = ((GetAlarmDataByIndexPacketData)Request(s => PacketFormat.createConfigGetAlarmDataByIndexPacket(s, 0))).alarmdata;
            Assert.Equal((LIGHTING_MODE.FLASHING, 0xFF0000u, 0x0000FFu, (byte)3, "pid(40000862)>=50"),
                (got.lightingmode, got.color1, got.color2, got.color1duration, got.expression));
            Assert.Equal(Oil, got.address);

            // The alarm read back at index 0 is used to remove it, and the count falls back to 0.
            Assert.Equal(0, Request(s => PacketFormat.createConfigRemoveAlarmByIndexPacket(s, got)).status);
            Assert.Equal(0, ((GetAlarmCountPacketData)Request(PacketFormat.createConfigGetAlarmCountPacket)).configuredAlarmCount);
        }

        [Fact]
        public void VehicleIdentification_GivesEcuOfAnFcaModule()
        {
            // The identification request passes through the socket, and exactly one ECU answers.
            var ecu = DataController.getVehicleIdentification(AMP_IDENTIFICATION_TYPE.CHRYSLER_VARIANT).Single();

            Assert.Equal(new byte[] { 0, 0, 7, 0xE0 }, ecu.ECU_Address);
            // The ECU_ID as four uppercase hex digits must complete an "fca-pcm-" id found in
            // ModuleMasterList.
            Assert.Contains(ModuleMasterList.Modules, m => m.ModuleId.StartsWith($"fca-pcm-{ecu.ECU_ID:X4}-"));
        }

        [Fact]
        public void VehicleIdentification_WithoutVehicle_GivesNoEcu()
        {
            // With no vehicle, the reply yields no ECU and the error text names 0x0F.
            device.Vehicle.Clear();

            Assert.Empty(DataController.getVehicleIdentification(AMP_IDENTIFICATION_TYPE.CHRYSLER_VARIANT));
            Assert.Contains("0x0F", DataController.LastErrorDescription());
        }

        [Fact]
        public void GaugeDataPacket_MovesTheGauge()
        {
            NodeData node = Gauge(0);
            (node.dataValue, node.lightingMode, node.color2) = (12.5f, LIGHTING_MODE.FLASHING, 0x00FF00);

            // The node's value, lighting mode and colors go out in one packet, and the device
            // applies them to the gauge with that model.
            DataController.sendGaugeDataPacket(node);

            var gauge = device.Gauges.Single(g => g.Model == "9152-T");
            // Color1 and the dimming mode come from the Gauge fixture; value, lighting mode and
            // color2 come from the tuple set above.
            Assert.Equal((12.5f, LIGHTING_MODE.FLASHING, 0x12AB34u, 0x00FF00u, DIMMING_MODE.WIRE), (gauge.Value, gauge.LightingMode, gauge.Color1, gauge.Color2, gauge.DimmingMode));
        }

        [Fact]
        public void GaugeFirmware_BlocksAckedByNumber_OutOfOrderNacked()
        {
            var block = new byte[1024];
            // The start packet declares 2048 bytes in 2 blocks of 1024, and its ACK names the
            // start packet type and the gauge's address.
            var start = (GaugeFirmwareACKPacketData)Firmware(PacketFormat.createFirmwareUpgradeStartPacket(Oil, "FW0643", 2048, 2));
            Assert.Equal(PACKET_TYPE.FIRMWARE_UPGRADE_START, start.packetTypeAcknowledged);
            Assert.Equal(Oil, start.sourceNodeAddress);

            var ack = (GaugeFirmwareACKPacketData)Firmware(PacketFormat.createFirmwareUpgradeDataPacket(Oil, 1, block));
            // The ACK carries the block number high byte first, here 1.
            Assert.Equal(1, (ack.ackData[0] << 8) + ack.ackData[1]);
            // Block 3 right after block 1 skips a number, so the reply is a NACK for the data
            // packet type.
            var nack = Assert.IsType<GaugeFirmwareNACKPacketData>(Firmware(PacketFormat.createFirmwareUpgradeDataPacket(Oil, 3, block)));
            Assert.Equal(PACKET_TYPE.FIRMWARE_UPGRADE_DATA, nack.packetTypeNotAcknowledged);

            // Sending block 2 in order is acknowledged, and so is the finish packet after it.
            Assert.IsType<GaugeFirmwareACKPacketData>(Firmware(PacketFormat.createFirmwareUpgradeDataPacket(Oil, 2, block)));
            Assert.IsType<GaugeFirmwareACKPacketData>(Firmware(PacketFormat.createFirmwareUpgradeFinishPacket(Oil, "FW0643")));
        }

        [Theory]
        [InlineData("bad crc")]
        [InlineData("short")]
        public void Reply_BadCrcOrShort_IsIgnored_AndTimesOutWith255(string change)
        {
            // "bad crc" inverts the last byte, the CRC's low byte, so the check fails. "short"
            // rebuilds the reply with a valid CRC but only three body bytes.
            LoopSocket.Change = r => change == "bad crc" ? r.Take(r.Length - 1).Append((byte)~r[^1]).ToArray()
                : PacketFormat.createPacket((ushort)((r[4] << 8) + r[5]), r.Skip(6).Take(3).ToArray());

            PacketData data = Request(PacketFormat.createConfigGetGaugeCountPacket);

            // An ignored reply never completes the request, so status and error both come back as
            // TIMEOUT.
            Assert.Equal((PACKET_ERROR.TIMEOUT, PACKET_ERROR.TIMEOUT), (data.status, data.error));
        }

        [Fact]
        public void Reply_WithOtherSequence_IsFlagged()
        {
            // The reply is rebuilt with a valid CRC and body byte 1 raised by one; the SEQUENCE
            // error shows that byte carries the sequence number.
            LoopSocket.Change = r => PacketFormat.createPacket((ushort)((r[4] << 8) + r[5]), r.Skip(6).Take(r.Length - 8).Select((b, i) => i == 1 ? (byte)(b + 1) : b).ToArray());

            PacketData data = Request(PacketFormat.createConfigGetGaugeCountPacket);

            // A reply with the wrong sequence still keeps its status 0, and the mismatch is
            // reported only in the error field.
            Assert.Equal(((byte)0, PACKET_ERROR.SEQUENCE), (data.status, data.error));
        }
    }
}
