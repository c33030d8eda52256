using System.IO;

namespace EvraNo.SerialPortLib.Abstractions
{
	///<summary>
	/// Platform implementation behind SerialPort
	///</summary>
	public interface ISerialPortLibrary
	{
		string PortID { get; set; }
		string UUID { get; set; }
		bool IsOpen { get; }
		int BaudRate { get; set; }
		Stream BaseStream { get; }
		string DeviceName { get; }
		int BytesToRead { get; }
		string[] GetPortIDs();
		void Open();
		void Close();
		/// <summary>
		/// Takes buffer, offset and count in the same order as Stream.Read, so callers can pass the
		/// same arguments to BaseStream.
		/// </summary>
		int Read(byte[] buffer, int offset, int count);
		int ReadByte();
		void Write(byte[] buffer, int offset, int count);
		void Write(string text);
		void Write(byte[] data);
	}
}
