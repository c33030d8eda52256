using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace EvraNo.DataPortLib {
	public delegate void PDATAPORT_CALLBACK_DEBUG_OUTPUT_PROTOTYPE(object pUserData, string DebugString);

	[Flags]
	public enum PDATAPORT_FLAG {
		/// <summary>
		/// 0x01 &gt;&gt; 1 evaluates to 0, so NONE sets no bits. Because of this, HasFlag(NONE) is
		/// true for any flag value.
		/// </summary>
		NONE = 0x01 >> 1,
		FLAG_DISABLE_ASYNC_IO = 0x01 << 0,
		FORCE_BLUETOOTH_SOCKETS = 0x01 << 1
	};

	public enum PDATAPORT_TYPE {
		UNKNOWN = 0x00,
		RS232 = 0x01,
		TCP = 0x02,
		UDP = 0x03,
		IPHONEACCESSORY = 0x04,
		ANDROIDBLUETOOTH = 0x05,
		BLUETOOTHSOCKET = 0x06,
		ANDROIDUSB = 0x07,
		PPEUSBHID = 0x08,
		IPHONEBLE = 0x09,
		WINUSB = 0x0A,
		ANDROIDBLE = 0x0B
	}

	public class DataPort {
		/// <summary>
		/// Static, so one callback and one user-data object serve all port instances.
		/// </summary>
		protected static PDATAPORT_CALLBACK_DEBUG_OUTPUT_PROTOTYPE m_pDataPortDebugOutputCallback;
		protected static object m_pDataPortDebugOutputUserData;

		private PDATAPORT_FLAG m_Flags;
		protected int m_ConnectionTimeout;
		/// <summary>
		/// Subclasses maintain this field; DataPortBT sets it to true both when constructed and
		/// when closed.
		/// </summary>
		protected bool m_bIsDoneOpening;

		protected DataPort(PDATAPORT_FLAG Flags) {
			m_Flags = Flags;
		}
		~DataPort() {
		}

		public PDATAPORT_FLAG GetDataPortFlags() {
			return m_Flags;
		}
		public void SetDataPortFlags(PDATAPORT_FLAG Flags) {
			m_Flags = Flags;
		}

		public static void SetDebugOutputCallback(PDATAPORT_CALLBACK_DEBUG_OUTPUT_PROTOTYPE pCallback, object pUserData = null) {
		}

		public static DataPort CreateDataPort(string strDataPortIdentifier, PDATAPORT_FLAG Flags = PDATAPORT_FLAG.NONE) {
			if (strDataPortIdentifier.StartsWith("tcp://")) {
				return DataPortTCP.CreateTcpDataPort(strDataPortIdentifier, Flags);
			}
			else if (strDataPortIdentifier.StartsWith("udp://")) {
				return DataPortUDP.CreateUdpDataPort(strDataPortIdentifier, Flags);
			}
			else if (strDataPortIdentifier.StartsWith("com://")) {
				return DataPortBT.CreateBTDataPort(strDataPortIdentifier, Flags);
			}
			return null;
		}

		/// <summary>
		/// Appends to both lists in step without clearing them, so index i in each list describes
		/// the same port. A single SerialPort instance is reused, and its PortID is reassigned
		/// before DeviceName is read for each port.
		/// </summary>
		public static void DetectValidDataPorts(List<string> pDataPortIdentifierList, List<string> pDataPortDisplayNameList, PDATAPORT_FLAG Flags = PDATAPORT_FLAG.NONE) {
			SerialPortLib.SerialPort comPort = new SerialPortLib.SerialPort();
			foreach (string portName in SerialPortLib.SerialPort.GetPortIDs()) {
				comPort.PortID = portName;
				pDataPortIdentifierList.Add("com://" + comPort.PortID);
				pDataPortDisplayNameList.Add(comPort.DeviceName);
			}
		}
		public virtual PDATAPORT_TYPE GetPortType() {
			return PDATAPORT_TYPE.UNKNOWN;
		}
		public virtual string GetDisplayName() {
			return "";
		}
		public virtual string GetDataPortIdentifier() {
			return "";
		}

		public bool ReadByte(ref byte DataByte, int Timeout) {
			return false;
		}
		public bool WriteByte(byte DataByte) {
			return false;
		}
		/// <summary>
		/// DoReadBuffer does the work; the base version returns false, so a subclass that does not
		/// override it fails every read.
		/// </summary>
		public bool ReadBuffer(ref byte[] DataBuffer, int DataCount, ref int BytesRead, int Timeout) {
			return DoReadBuffer(ref DataBuffer, DataCount, ref BytesRead, Timeout);
		}
		public bool WriteBuffer(byte[] DataBuffer, int DataCount) {
			return DoWriteBuffer(DataBuffer, DataCount);
		}
		public void Flush() {
		}

		protected virtual bool DoReadByte(ref byte DataByte, int Timeout) {
			return false;
		}

		protected virtual bool DoWriteByte(byte DataByte) {
			return false;
		}
		protected virtual bool DoReadBuffer(ref byte[] DataBuffer, int DataCount, ref int BytesRead, int Timeout) {
			return false;
		}

		protected virtual bool DoWriteBuffer(byte[] DataBuffer, int DataCount) {
			return false;
		}

		protected virtual void DoFlush() {
		}

		public virtual bool ClosePort() {
			return true;
		}

		/// <summary>
		/// Keeps only IPv4 unicast addresses. An interface with several IPv4 addresses yields one
		/// entry per address, and an interface with none yields nothing.
		/// </summary>
		public static NetworkInterfaceInformation[] GetNetworkInterfaceInformation() {
			List<NetworkInterfaceInformation> netInterfaceInfo = new List<NetworkInterfaceInformation>();
			foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces()) {
				foreach (UnicastIPAddressInformation addr in netInterface.GetIPProperties().UnicastAddresses) {
					if (addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
						netInterfaceInfo.Add(new NetworkInterfaceInformation() {
							Address = addr.Address,
							Mask = addr.IPv4Mask,
							BroadcastAddress = GetBroadcastAddressFromNetAddress(addr.Address, addr.IPv4Mask)
						});
					}
				}
			}
			return netInterfaceInfo.ToArray();
		}
		internal static System.Net.IPAddress GetBroadcastAddressFromNetAddress(System.Net.IPAddress address, System.Net.IPAddress mask) {
			byte[] maskBytes = mask.GetAddressBytes();
			byte[] adddressBytes = address.GetAddressBytes();
			byte[] broadcastAddress = new byte[adddressBytes.Length];
			for (int i = 0; i < broadcastAddress.Length; i++) { // First flip the mask
				broadcastAddress[i] = (byte)~maskBytes[i];
			}
			for (int i = 0; i < adddressBytes.Length && i < maskBytes.Length; i++) { // OR this with the original net address
				broadcastAddress[i] |= adddressBytes[i];
			}
			return new System.Net.IPAddress(broadcastAddress);
		}
	}
}
