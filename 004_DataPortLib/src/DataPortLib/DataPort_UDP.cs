using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace EvraNo.DataPortLib {
	internal class DataPortUDP : DataPort {
		private Socket m_Socket;
		private string m_UdpAddress;
		private UInt16 m_Port;

		public DataPortUDP(PDATAPORT_FLAG Flags) : base(Flags) {
			m_ConnectionTimeout = 0;
			m_bIsDoneOpening = true;
		}
		~DataPortUDP() {
			ClosePort();
		}

		internal static DataPort CreateUdpDataPort(string UdpAddress, UInt16 Port, PDATAPORT_FLAG Flags, uint ConnectionTimeout = 10000) {
			DataPortUDP pNewDataPort = new DataPortUDP(Flags);

			if (pNewDataPort.OpenPort(UdpAddress, Port, ConnectionTimeout) == false) {
				return null;
			}
			return pNewDataPort;
		}
		internal static DataPort CreateUdpDataPort(string identifierString, PDATAPORT_FLAG flags) {
			return DataPortUDP.CreateUdpDataPort(GetSocketAddressFromIdentifierString(identifierString), GetSocketPortFromIdentifierString(identifierString), flags);
		}

		internal static string GetSocketAddressFromIdentifierString(string strIdentifier) {
			string strAddress = null;

// reformat indentifier string by removing udp:// & :PORT
			strAddress = strIdentifier.Replace("udp://", "");
			int colonIndex = strAddress.LastIndexOf(':');
			if (colonIndex > 0) {
				strAddress = strAddress.Substring(0, colonIndex);
			}

			return strAddress;
		}

		public override string GetDataPortIdentifier() {
			return "udp://" + m_UdpAddress;
		}

		internal static UInt16 GetSocketPortFromIdentifierString(string strIdentifier) {
			UInt16 Port;
			int colonIndex;
			colonIndex = strIdentifier.LastIndexOf(':');
			if ((colonIndex > 0) && (UInt16.TryParse(strIdentifier.Substring(colonIndex + 1, (strIdentifier.Length - colonIndex - 1)), out Port))) {
				return Port;
			}
			return 0;
		}

		/// <summary>
		/// The local port that is bound is also the remote port DoWriteBuffer sends to.
		/// </summary>
		private bool OpenPort(string UdpAddress, UInt16 Port, object ConnectionTimeout) {
			ClosePort();

			try {
				System.Net.IPEndPoint localEndpoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, Port);

				m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				// A SocketException from Bind, for example when the port is already in use,
				// becomes false; the address and port fields are set only after a successful bind.
				m_Socket.Bind(localEndpoint);

				m_Port = Port;
				m_UdpAddress = UdpAddress;
			}
			catch (SocketException) {
				return false;
			}
			return true;
		}

		public override bool ClosePort() {
			if (m_Socket != null) {
				m_Socket.Dispose();
				m_Socket = null;
			}
			m_ConnectionTimeout = 0;
			m_bIsDoneOpening = true;

			return true;
		}

		protected override bool DoWriteBuffer(Byte[] DataBuffer, int DataCount) {
			// Sends one datagram per call to an endpoint rebuilt from the stored address; true
			// only when all DataCount bytes are reported sent.
			if (m_Socket.SendTo(DataBuffer, DataCount, SocketFlags.None, new System.Net.IPEndPoint(System.Net.IPAddress.Parse(m_UdpAddress), m_Port)) == DataCount) {
				return true;
			}
			return false;
		}
		protected override bool DoReadBuffer(ref Byte[] DataBuffer, int DataCount, ref int BytesRead, int Timeout) {
			Debug.Assert(DataBuffer.Length == DataCount);

			BytesRead = 0;

			// Returns false at once when no datagram is waiting; otherwise ReceiveFrom fills
			// DataBuffer with one datagram, and the sender's endpoint is not used.
			if (m_Socket.Available > 0) {
				System.Net.EndPoint recvEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
				BytesRead = m_Socket.ReceiveFrom(DataBuffer, ref recvEndPoint);
				return true;
			}

			return false;
		}
	}
}
