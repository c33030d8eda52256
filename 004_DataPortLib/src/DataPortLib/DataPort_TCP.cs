using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace EvraNo.DataPortLib {
	internal class DataPortTCP : DataPort {
		private Socket m_Socket;
		private string m_TcpAddress;
		private UInt16 m_Port;

		public DataPortTCP(PDATAPORT_FLAG Flags) : base(Flags) {
			m_ConnectionTimeout = 0;
			m_bIsDoneOpening = true;
		}
		~DataPortTCP() {
		}

		/// <summary>
		/// ConnectionTimeout is in milliseconds, 10000 by default, and is cast to int for WaitOne.
		/// </summary>
		internal static DataPort CreateTcpDataPort(string TcpAddress, UInt16 Port, PDATAPORT_FLAG Flags, uint ConnectionTimeout = 10000) {
			DataPortTCP pNewDataPort = new DataPortTCP(Flags);

			if (pNewDataPort.OpenPort(TcpAddress, Port, (int)ConnectionTimeout) == false) {
				return null;
			}
			return pNewDataPort;
		}
		internal static DataPort CreateTcpDataPort(string identifierString, PDATAPORT_FLAG flags) {
			return DataPortTCP.CreateTcpDataPort(GetSocketAddressFromIdentifierString(identifierString), GetSocketPortFromIdentifierString(identifierString), flags);
		}

		internal static string GetSocketAddressFromIdentifierString(string strIdentifier) {
			string strAddress = null;

// reformat indentifier string by removing tcp:// & :PORT
			strAddress = strIdentifier.Replace("tcp://", "");
			int colonIndex = strAddress.LastIndexOf(':');
			if (colonIndex > 0) {
				strAddress = strAddress.Substring(0, colonIndex);
			}

			return strAddress;
		}

		public override string GetDataPortIdentifier() {
			return "tcp://" + m_TcpAddress;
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

		private bool OpenPort(string TcpAddress, UInt16 Port, int ConnectionTimeout) {
			ClosePort();

			m_Port = Port;
			m_TcpAddress = TcpAddress;
			m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			bool IsConnectionSuccessful = false;

			ManualResetEvent TimeoutObject = new ManualResetEvent(false);
			TimeoutObject.Reset();
			SocketAsyncEventArgs socketEventArg = new SocketAsyncEventArgs();

			socketEventArg.AcceptSocket = m_Socket;
			// IPAddress.Parse accepts only a literal IP address and throws for any other text.
			socketEventArg.RemoteEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(TcpAddress), Port);

			// Runs on a completion thread; the flag is written before Set so the waiting thread
			// reads the final result.
			socketEventArg.Completed += new EventHandler<SocketAsyncEventArgs>(delegate (object sender, SocketAsyncEventArgs e) {
				if ((e.ConnectSocket != null) && (e.ConnectSocket.Connected)) {
					IsConnectionSuccessful = true;
				}
				TimeoutObject.Set();
			});

			if (!m_Socket.ConnectAsync(socketEventArg)) {
				IsConnectionSuccessful = m_Socket.Connected; // completed at once: Completed is not raised
				TimeoutObject.Set();
			}

			// Returns true only when the signal came within the timeout and the socket connected;
			// on a timeout or a failed connect, the pending attempt is cancelled.
			if (TimeoutObject.WaitOne(ConnectionTimeout)) {
				if (IsConnectionSuccessful) {
					return true;
				}
			}
			Socket.CancelConnectAsync(socketEventArg);
			return false;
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
			// True only when the call reports all DataCount bytes as sent.
			if (m_Socket.SendTo(DataBuffer, DataCount, SocketFlags.None, new System.Net.IPEndPoint(System.Net.IPAddress.Parse(m_TcpAddress), m_Port)) == DataCount) {
				return true;
			}
			return false;
		}
		protected override bool DoReadBuffer(ref Byte[] DataBuffer, int DataCount, ref int BytesRead, int Timeout) {
			Debug.Assert(DataBuffer.Length == DataCount);

			BytesRead = 0;

			// Does not block: returns false when nothing is queued, otherwise reads up to the
			// buffer's length and reports the count in BytesRead.
			if (m_Socket.Available > 0) {
				System.Net.EndPoint recvEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
				BytesRead = m_Socket.ReceiveFrom(DataBuffer, ref recvEndPoint);
				return true;
			}

			return false;
		}
	}
}
