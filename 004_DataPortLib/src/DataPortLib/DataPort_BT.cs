using System;
using System.Net.Sockets;
using System.Threading;
using EvraNo.SerialPortLib;

namespace EvraNo.DataPortLib {
	internal class DataPortBT : DataPort {
		private SerialPort m_port;

		public DataPortBT(PDATAPORT_FLAG Flags) : base(Flags) {
			m_ConnectionTimeout = 0;
			m_bIsDoneOpening = true;
		}
		~DataPortBT() {
		}

		internal static DataPort CreateBTDataPort(string BtAddress, ushort Port, PDATAPORT_FLAG Flags, uint ConnectionTimeout = 10000) {
			DataPortBT pNewDataPort = new DataPortBT(Flags);

			if (pNewDataPort.OpenPort(BtAddress, Port, (int)ConnectionTimeout) == false) {
				return null;
			}
			return pNewDataPort;
		}
		internal static DataPort CreateBTDataPort(string identifierString, PDATAPORT_FLAG flags) {
			return DataPortBT.CreateBTDataPort(GetSocketAddressFromIdentifierString(identifierString), GetSocketPortFromIdentifierString(identifierString), flags);
		}

		internal static string GetSocketAddressFromIdentifierString(string strIdentifier) {
			string strAddress;

// reformat indentifier string by removing com://
			strAddress = strIdentifier.Replace("com://", "");

			return strAddress;
		}

		public override string GetDataPortIdentifier() {
			return "com://";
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

		private bool OpenPort(string Address, UInt16 Port, int ConnectionTimeout) {
			// Closing first lets OpenPort run on an instance that is already open without keeping
			// the previous serial port.
			ClosePort();

			m_port = new SerialPortLib.SerialPort();
			m_port.PortID = Address;
			m_port.Open();

			if (m_port.IsOpen) {
				return true;
			}

			return false;
		}

		public override bool ClosePort() {
			if (m_port != null) {
				m_port.Close();
				m_port = null;
			}
			m_ConnectionTimeout = 0;
			m_bIsDoneOpening = true;

			return true;
		}

		protected override bool DoWriteBuffer(Byte[] DataBuffer, int DataCount) {
			m_port.Write(DataBuffer, 0, DataCount);
			return true;
		}
		/// <summary>
		/// Does not wait for data. When nothing is waiting, it returns false at once with BytesRead
		/// set to 0. Otherwise it reads up to DataCount bytes into the start of DataBuffer.
		/// </summary>
		protected override bool DoReadBuffer(ref Byte[] DataBuffer, int DataCount, ref int BytesRead, int Timeout) {

			BytesRead = 0;

			if (m_port.BytesToRead > 0) {
				BytesRead = m_port.Read(DataBuffer, 0, DataCount);
				return true;
			}

			return false;
		}
	}

}
