/*
 * Coordinates all traffic with the device over the UDP socket and keeps the shared node and alarm
 * lists. Init connects, routes every received datagram to PacketProcessor, and starts keep-alive,
 * heartbeat and connection-check loops that share one CancellationTokenSource. Disconnect cancels
 * that source, and so does switching demo mode on. Each command follows the same pattern under
 * CommandInCommunicationLock: build the request with the current sequence number, keep a copy,
 * increment the counter, wait for the matching reply, and record its status in lastError. Node
 * changes are reported to a single subscriber on the Urho main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Urho;

namespace BrariNix
{
	public static class DataController
	{
        private static bool _DemoMode = false;
        public static bool DemoMode 
        {
            get
            {
                return _DemoMode;
            }
            
            set
            {
                _DemoMode = value;

                // _DemoMode is assigned before the nodes are added, because addNode consults
                // DemoMode to accept nodes when no dongle is known. Switching demo mode off
                // changes only the flag.
                if (_DemoMode)
                {
                    cts.Cancel();
                    UDP_Socket.UDPSocket.Close();
                    NodeList.Clear();

                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 152 }, "9140-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 152 }, "9145-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 82 }, "9152-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 84 }, "9154-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 87 }, "9157-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 89 }, "9159-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 96 }, "9160-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 113 }, "9171-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 120 }, "9178-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 151 }, "9197-T",		"0000000000", "DEMO");
                    addNode(4097, new byte[] { 0, 0, 0, 0, 145, 152 }, "9198-T",		"0000000000", "DEMO");
                }
            }
        }

        private static CancellationTokenSource cts;

        public static NodeData Dongle;

        public static List<NodeData> NodeList = new List<NodeData>();

        private static byte _configuredGaugeCount;

        public static uint[] _configuredPidTable;

        public static List<AlarmData> AlarmList = new List<AlarmData>();

        private static byte _configuredAlarmCount;

        private static object CommandInCommunicationLock = new object();

        public static NodeData SelectedNodeSaveData;

        private static NodeData _SelectedNode;

        public static event Action<NodeData> NodeChange = null;

        /// <summary>
        /// Each assignment of a non-null node takes a copy through NodeData's copy constructor, so
        /// later edits to the node leave SelectedNodeSaveData as the restore point.
        /// </summary>
        public static NodeData SelectedNode
        {
            get
            {
                return _SelectedNode;
            }
            set
            {
                _SelectedNode = value;
                if (_SelectedNode != null)
                {
                    SelectedNodeSaveData = new NodeData(_SelectedNode);
                }
            }
        }

        /// <summary>
        /// Swaps the snapshot into the list in place of the edited object. If the selected node is
        /// not in NodeList, IndexOf gives -1 and nothing changes. _SelectedNode itself keeps
        /// referring to the edited object.
        /// </summary>
        public static void RevertChangesToSelectedNode()
        { 
            var nodeIndex = NodeList.IndexOf(_SelectedNode);
            if (nodeIndex >= 0 && nodeIndex < NodeList.Count)
            {
                NodeList[nodeIndex] = SelectedNodeSaveData;
            }
        }


        public static AlarmData SelectedAlarm;

        /// <summary>
        /// A byte, so after 255 it wraps to 0.
        /// </summary>
        private static byte sequenceNumber = 0;

        /// <summary>
        /// Overwritten by every command, including nested ones. Read it right after the call whose
        /// error you want.
        /// </summary>
        private static int lastError = 0;
		
		private static int ResponseTimeout = 500;
		private static int NoResponseRetrys = 4;

        /// <summary>
        /// Clears the dongle, the node and alarm lists and the subscriber before anything else
        /// starts. The device address can be set through an environment variable and defaults to
        /// broadcast on port 16717. The three loops are started without being awaited and run until
        /// the token is cancelled.
        /// </summary>
        public static void Init()
        {
            Dongle = null;
            NodeList = new List<NodeData>();
            AlarmList = new List<AlarmData>();

            NodeChange = null;

            UDP_Socket.UDPSocket.SubscribeToDataReceived(onReceive);
            UDP_Socket.UDPSocket.Connect(Environment.GetEnvironmentVariable("EVTALIX_DEVICE_ADDRESS") ?? "255.255.255.255", 16717); // setting: where the device is (default: broadcast)
            // An earlier source is disposed before it is replaced. The loops it controlled must
            // already have been cancelled, for example by Disconnect, or they keep running on the
            // old token.
            if (cts != null)
            {
                cts.Dispose();
            }
            cts = new CancellationTokenSource();
            KeepAliveTask(cts.Token);
            HeartBeatTask(cts.Token);
            GaugeStatusTask(cts.Token);
        }

        /// <summary>
        /// A dongle-type node becomes the dongle only if none is known yet. It is marked
        /// configured, and its gauge, PID and alarm data load on a worker thread. After that, other
        /// nodes are listed only once a dongle exists or in demo mode. Otherwise the node is
        /// returned but never added to NodeList.
        /// </summary>
        public static  NodeData addNode(UInt16 type, byte[] address, string model, string serialnumber, string firmwareversion)
        {
            NodeData newNode = new NodeData(type, address, model, serialnumber, firmwareversion);

            if (Dongle == null && type == NODE_TYPE.OBDII_DONGLE)
            {
                NodeList.Add(newNode);
                Dongle = newNode;
                newNode.configured = true;
                Task.Run(() => {
                    updateDataFromDongle();
                    VehicleSelectionData.loadSavedVehicleSelection();
                } );
                FireEvent("NodeChange", newNode);
            }
            else if (Dongle != null || DemoMode)
            {
                NodeList.Add(newNode);
                FireEvent("NodeChange", newNode);
            }
           
            return newNode;
        }

        /// <summary>
        /// Replaces the previous subscriber rather than adding one, so only the last caller is
        /// notified. Init and Disconnect both clear it.
        /// </summary>
        public static void SubscribeToNodeChange(Action<NodeData> NodeChangeAction)
        {
            NodeChange = NodeChangeAction;
        }

        /// <summary>
        /// Only the "NodeChange" name is acted on. The null check is repeated inside the queued
        /// action because the subscriber may be cleared before the main thread runs it.
        /// </summary>
        public static void FireEvent(string _event, NodeData nodedata)
        {
            if (_event == "NodeChange" && NodeChange != null)
            {
                Urho.Application.InvokeOnMain(() => { NodeChange?.Invoke(nodedata); }); //force this action on main thread (so that call ordering is maintained)
            }
        }

        public static NodeData getNodeByAddress(byte[] address)
        {
            for (int i = 0; i < NodeList.Count; i++)
            {
                if (NodeList[i].IsMyAddress(address))
                {
                    return NodeList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// The loops are cancelled first so no keep-alive follows the exit packet. The exit packet
        /// is sent three times over UDP, which has no delivery acknowledgement, and then the socket
        /// is closed.
        /// </summary>
        public static void Disconnect()
        {
            NodeList.Clear();
            NodeChange = null;
            cts.Cancel();
            byte[] configExit = PacketFormat.createConfigExitPacket();
            UDP_Socket.UDPSocket.Send(configExit);
            UDP_Socket.UDPSocket.Send(configExit);
            UDP_Socket.UDPSocket.Send(configExit);
            UDP_Socket.UDPSocket.Close();
        }

        private static void onReceive(byte[] data)
        {
            PacketProcessor.ProcessPacket(data);
        }

        /// <summary>
        /// The packet is built once and re-sent every 5 seconds. The first send happens
        /// immediately. Cancellation is noticed only inside the delay, which throws
        /// TaskCanceledException and ends the loop.
        /// </summary>
        static async Task KeepAliveTask(CancellationToken ct) {
            byte[] keepalive = PacketFormat.createConfigEnterPacket(20);
            while (true) {
                UDP_Socket.UDPSocket.Send(keepalive);
                try
                {
                    await Task.Delay(5000, ct);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Same structure as KeepAliveTask, with a 2-second period.
        /// </summary>
        static async Task HeartBeatTask(CancellationToken ct)
        {
            byte[] heartbeat = PacketFormat.createHeartBeatPacket();
            while (true)
            {
                UDP_Socket.UDPSocket.Send(heartbeat);
                try
                {
                    await Task.Delay(2000, ct);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Once a second, any connected node whose last heartbeat is more than 5000 ms old is
        /// marked disconnected. For example, now 100000 and a stamp of 94000 differ by 6000, so the
        /// node is marked. Only the change from connected to disconnected raises an event, so a
        /// stale node is reported once. lastHeartBeatTimeStamp must use the same DateTime.Now-based
        /// milliseconds.
        /// </summary>
        static async Task GaugeStatusTask(CancellationToken ct)
        {
            while (true)
            {
                double now = new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds;

                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (now - NodeList[i].lastHeartBeatTimeStamp > 5000 && NodeList[i].connected)
                    {
                        NodeList[i].connected = false;
                        FireEvent("NodeChange", NodeList[i]);
                    }
                }
                try
                {
                    await Task.Delay(1000, ct);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Order matters. getGaugeCount is repeated without delay until it succeeds, because
        /// getAllGaugeData loops up to that count. The gauges must be configured before
        /// cleanUpUnassignedAlarms runs, because it removes every alarm whose address matches no
        /// configured node. The alarm count must be read before getAllAlarmData, which loops to it.
        /// The remaining return values are ignored.
        /// </summary>
        async static void updateDataFromDongle()
        {
            if (!DemoMode)
			{
				await Task.Run( () => {
					while (!getGaugeCount()) { };
					getAllGaugeData();
					getPidData();
					getAlarmCount();
					getAllAlarmData();
					cleanUpUnassignedAlarms();
				});			
            }
        }

        public static bool clearPeakRecall(NodeData nodedata)
        {
            lock (CommandInCommunicationLock)
            {
                // The request carries the current number, and the copy is what the reply is
                // matched against. Incrementing it inside the lock keeps each exchange's number
                // unique.
                byte[] request = PacketFormat.createConfigClearPeakRecallPacket(sequenceNumber, nodedata, 1);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
               
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    return true;
                }

                return false;
            }
        }

        public static bool getPidData()
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigGetPidCountPacket(sequenceNumber);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    // The dongle's whole PID key table replaces the cached one.
                    _configuredPidTable = ((GetPidCountPacketData)data).pidKeys;
                    return true;
                }

                return false;
            }
        }

        public static bool setPidData(ModulePidData.PidDataItem piddataitem)
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigSetPidDataPacket(sequenceNumber, piddataitem);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    return true;
                }

                return false;
            }
        }

        public static bool removePid(uint pidkey)
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigRemovePidPacket(sequenceNumber, pidkey);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;

                if (data.status == AmpConfigStatus.Success || data.status == AmpConfigStatus.Error_PidNotFound) //success or it was an unused PID
                {
                    return true;
                }

                return false;
            }
        }

        public static bool getGaugeCount()
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigGetGaugeCountPacket(sequenceNumber);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    // Cached for getAllGaugeData, whose loop uses this count.
                    _configuredGaugeCount = ((GetGaugeCountPacketData)data).configuredGaugeCount;
                    return true;
                }

                return false;
            }
        }

        public static bool getGaugeData(byte index)
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigGetGaugeDataByIndexPacket(sequenceNumber, index);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {

                    // The device's copy is merged into an existing node with the same address, so
                    // objects already held by the UI stay valid. An unknown address is appended
                    // instead. Either way the node gets the device's slot index and counts as
                    // configured.
                    NodeData tempnode = ((GetGaugeDataByIndexPacketData)data).nodedata;
                    NodeData resultnode = getNodeByAddress(tempnode.address);
                    if (resultnode == null)
                    {
                        resultnode = tempnode;
                        NodeList.Add(tempnode);
                    }
                    else
                    {
                        resultnode.assign(tempnode);
                    }
                    resultnode.index = index;
                    resultnode.configured = true;

                    FireEvent("NodeChange", resultnode);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns true with no wait, and stands in for a device reply in demo mode.
        /// </summary>
        private static bool My_Delay()
        {
            return true;
        }

		public static bool setGaugeData(NodeData nodedata)
        {
			if (DemoMode)
			{
				return My_Delay();
			}

            // configured is true only while the dongle's PIDs are updated for this node. It then
            // stays false until the device confirms the set, so a failed set leaves the node
            // unconfigured.
            nodedata.configured = true;
            PidProcessor.UpdatePidsOnDongleForNode(nodedata);
            nodedata.configured = false;
            PacketData data = null;
		
            // Only the exchange is locked. The PID update above runs before the lock is taken.
            lock (CommandInCommunicationLock)
            { 
                byte[] request = PacketFormat.createConfigSetGaugeDataPacket(sequenceNumber, nodedata);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
            }

            if (data != null && data.status == AmpConfigStatus.Success)
            {
                nodedata.configured = true;
                return true;
            }

            return false;
        }

        public static bool removeGauge(NodeData nodedata)
        {
			lock (CommandInCommunicationLock)
			{
                byte[] request = PacketFormat.createConfigRemoveGaugePacket(sequenceNumber, nodedata);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;

                // The follow-up steps must run in this order. First the node is unconfigured and
                // its PIDs updated. Next pidKey is cleared, and then alarms with no configured
                // node are removed, which now includes this node's alarms. cleanUpUnassignedAlarms
                // takes the same lock again, which a C# lock allows on the same thread. A node
                // still connected stays listed, so it can be configured again.
                if (data.status == AmpConfigStatus.Success || data.status == AmpConfigStatus.Error_GaugeNotFound) //success or already removed
                {
                    nodedata.configured = false;
                    PidProcessor.UpdatePidsOnDongleForNode(nodedata);
                    nodedata.pidKey = 0;
                    cleanUpUnassignedAlarms();
                    if (!nodedata.connected)
                    {
                        NodeList.Remove(nodedata);
                    }
                    FireEvent("NodeChange", nodedata);
                    return true;
                }

                return false;
            }
        }

        public static bool getAlarmCount()
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigGetAlarmCountPacket(sequenceNumber);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    _configuredAlarmCount = ((GetAlarmCountPacketData)data).configuredAlarmCount;
                    return true;
                }

                return false;
            }
        }

        public static bool getAlarmData(byte index)
        {
            lock (CommandInCommunicationLock)
            {
                byte[] request = PacketFormat.createConfigGetAlarmDataByIndexPacket(sequenceNumber, index);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;

                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, NoResponseRetrys);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    // Appends without checking for duplicates, so callers that reload every index
                    // must clear AlarmList first, as getAllAlarmData does.
                    AlarmData alarmdata = ((GetAlarmDataByIndexPacketData)data).alarmdata;
                    AlarmList.Add(alarmdata);
                    return true;
                }

                return false;
            }
        }

        public static bool setAlarmData(AlarmData alarmdata)
        {
            lock (CommandInCommunicationLock)
            {
				if (DemoMode)
				{
                    if (!AlarmList.Contains(alarmdata))
                    {
                        AlarmList.Add(alarmdata);
                    }
					return My_Delay();
				}

                // The request is built once, so every attempt sends the same bytes.
                byte[] request = PacketFormat.createConfigSetAlarmDataPacket(sequenceNumber, alarmdata);

				int retry_count = 0;
                // The count before the attempt shows whether the device added the alarm. For
                // example, 3 becoming 4 means success even if the reply was lost. A change that
                // does not add an alarm can succeed only through a Success status.
                int original_alarm_count = _configuredAlarmCount;

				while (retry_count < NoResponseRetrys)
				{
					retry_count++;

					byte sequencenumber = sequenceNumber;
					sequenceNumber++;

					// Each attempt allows one send, and the loop supplies up to NoResponseRetrys
					// attempts. lastError is assigned after getAlarmCount, so it reflects this
					// command rather than the count query.
					PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, 1);
                    getAlarmCount(); //make sure the count is updated, we are going to look at the value and the returned packet (count) could be stale
					lastError = data.status;

                    if(_configuredAlarmCount == (original_alarm_count+1)) //the command was successful even though we may not have seen the return
                    {
                        getAllAlarmData();
                        return true;
                    }

                    if (data.status == AmpConfigStatus.Success) //we have a legit return
                    {
                        getAllAlarmData();
                        return true;
                    }

					if (data.status != PACKET_ERROR.TIMEOUT && data.status != AmpConfigStatus.Success) //stop retrying on any error other than a timeout
					{
						return false;
					}
				}

                return false;
            }
        }

        public static bool removeAlarm(AlarmData alarmdata)
        {
            lock (CommandInCommunicationLock)
            {
				if (DemoMode)
				{
                    if (AlarmList.Contains(alarmdata))
                    {
                        AlarmList.Remove(alarmdata);
                    }
                    return My_Delay();
				}

                // Only the count dropping by exactly one returns true, for example 4 to 3. A
                // Success reply with an unchanged count leads to another attempt. The loop also
                // ends once the device reports no alarms.
                byte[] request = PacketFormat.createConfigRemoveAlarmByIndexPacket(sequenceNumber, alarmdata);
				int retry_count = 0;
                int original_alarm_count = _configuredAlarmCount;

                while (retry_count < NoResponseRetrys && _configuredAlarmCount > 0)
				{
					retry_count++;

					byte sequencenumber = sequenceNumber;
					sequenceNumber++;

					PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, ResponseTimeout, 1);
					getAlarmCount(); //make sure the count is updated, we are going to look at the value and the returned packet (count) could be stale
                    lastError = data.status;

					if (_configuredAlarmCount == (original_alarm_count - 1)) //the command was successful even though we may not have seen the return
					{
						getAllAlarmData();
						return true;
					}

					if (data.status != PACKET_ERROR.TIMEOUT && data.status != AmpConfigStatus.Success) //stop retrying on any error other than a timeout
					{
						return false;
					}
				}

				return false;
            }
        }

        /// <summary>
        /// Returns a list of ecu id's responding to this request and set up in the dongle
        /// </summary>

        public static List<VehicleIdentificationData> getVehicleIdentification(AMP_IDENTIFICATION_TYPE idtype)
        {
            lock (CommandInCommunicationLock)
            {
                List<VehicleIdentificationData> return_vehicle_id = new List<VehicleIdentificationData>();
                byte[] request = PacketFormat.createConfigGetVehicleIdentification(sequenceNumber, idtype);
                byte sequencenumber = sequenceNumber;
                sequenceNumber++;
                // Uses a longer wait and fewer retries than other commands: 8000 and 2 instead of
                // ResponseTimeout and NoResponseRetrys.
                PacketData data = PacketProcessor.sendAndReceiveMsgWithTimeout(request, sequencenumber, 8000, 2);
                lastError = data.status;
                if (data.status == AmpConfigStatus.Success)
                {
                    VehicleIdentificationPacketData vehicle_id_data = (VehicleIdentificationPacketData)data;
                    // Only this type is decoded, and any other type returns an empty list. data[0]
                    // is the record count, followed by 6-byte records: four ECU address bytes,
                    // then a big-endian ID. For example, ID bytes 0x07 and 0xE0 give 2016.
                    if (vehicle_id_data.idtype == AMP_IDENTIFICATION_TYPE.CHRYSLER_VARIANT)
                    {
                        int num_addresses = vehicle_id_data.data[0];
                        for(int i = 0 ; i < num_addresses ; i++)
                        {
                            VehicleIdentificationData vehicle_id = new VehicleIdentificationData();
                            vehicle_id.ECU_Address[0] = vehicle_id_data.data[i * 6 + 1];
                            vehicle_id.ECU_Address[1] = vehicle_id_data.data[i * 6 + 2];
                            vehicle_id.ECU_Address[2] = vehicle_id_data.data[i * 6 + 3];
                            vehicle_id.ECU_Address[3] = vehicle_id_data.data[i * 6 + 4];
                            vehicle_id.ECU_ID = ((((uint)(vehicle_id_data.data[i * 6 + 5]))<<8) + vehicle_id_data.data[i * 6 + 6]);
                            return_vehicle_id.Add(vehicle_id);
                        }
                    }
                }
                return return_vehicle_id;
            }
        }


        /// <summary>
        /// Each index is retried without limit or delay until it succeeds, so an unreachable dongle
        /// keeps this loop running. The result is always true.
        /// </summary>
        private static bool getAllGaugeData()
        {
            bool success = true;
            byte index = 0;
            while (index < _configuredGaugeCount)
            {
                while (!getGaugeData(index)) { }
                index++;
            }
            return success;
        }

        /// <summary>
        /// A failed index is skipped rather than retried, so the list can be shorter than
        /// _configuredAlarmCount. The result is always true.
        /// </summary>
        private static bool getAllAlarmData()
        {
            AlarmList.Clear();
            bool success = true;
            for (byte index = 0; index < _configuredAlarmCount; index++)
            {
                getAlarmData(index);
            }
            return success;
        }

        /// <summary>
        /// The index advances only when an alarm is kept or its removal fails. A successful removal
        /// rebuilds or shrinks AlarmList, so the same index then holds the next alarm. For example,
        /// with [A kept, B unassigned, C], B is removed, the list becomes [A, C], and index 1 now
        /// examines C.
        /// </summary>
        private static void cleanUpUnassignedAlarms()
        {
            int index = 0;
            while(index < AlarmList.Count)
            {
                bool configured = false;

                foreach (NodeData node in NodeList)
                {
                    if (node.configured && node.IsMyAddress(AlarmList[index].address))
                    {
                        configured = true;
                        break;
                    }
                }

                if (!configured)
                {
                    if (!removeAlarm(AlarmList[index]))
                    {
                        index++;
                    }
                }
                else
                {
                    index++;
                }
            }
        }


        /// <summary>
        /// Returns the shared AlarmList objects rather than copies, so the offset set here stays on
        /// them. SelectedNode must not be null.
        /// </summary>
        public static List<AlarmData> getAlarmsForSelectedNode()
        {
            List<AlarmData> alarmList = new List<AlarmData>();
            for (int i = 0; i < AlarmList.Count; i++)
            {
                if(SelectedNode.IsMyAddress(AlarmList[i].address))
                {
                    var alarm = AlarmList[i];
                    if (SelectedNode.modelnumber == "9159")
                    {
                        // With this offset, a stored value of 34.695 is shown by Value() and
                        // Description() as 20.
                        alarm.expressionParser.valueOffset = -14.695;
                    }
                    alarmList.Add(alarm);
                }
            }

            return alarmList;
        }

        /// <summary>
        /// Sent directly without a sequence number, lock or reply.
        /// </summary>
        public static void sendGaugeDataPacket(NodeData nodedata)
        {
			if (!DemoMode)
			{
				byte[] request = PacketFormat.createGaugeDataPacket(nodedata);
				UDP_Socket.UDPSocket.Send(request);
			}
        }

        public static string LastErrorDescription()
        {
            // Formats the code as at least two hex digits. For example, 5 gives "Error 0x05: "
            // followed by the language table's description.
            return "Error 0x" + lastError.ToString("X2") + ": " + Lang.GetErrorDescription(lastError);
        }
	}
}
