using System;
using System.IO;
using System.Linq;
using EvraNo.SerialPortLib.Abstractions;
using EvraNo.SerialPortLib;

namespace EvraNo.SerialPortLib
{
	///<summary>
	/// Cross platform SerialPort implemenations
	///</summary>
	public class SerialPort
	{
		ISerialPortLibrary Current;
		///<summary>
		/// Cross platform SerialPort Constructor 
		///</summary>
		public SerialPort()
		{
			Current = CreateSerialPortLibrary();
		}
		private static ISerialPortLibrary CreateSerialPortLibrary()
		{
			return new SerialPortLibraryImplementation();
		}
		internal static Exception NotImplementedInReferenceAssembly()
		{
			return new NotImplementedException(
				"This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
		}
		///<summary>
		/// Specify comport to use for serial connection
		///</summary>
		public string PortID {
			get
			{
			    return Current.PortID;
			}
			set
			{
			    Current.PortID = value;
			}
		}
		///<summary>
		/// Specify service UUID to use for serial connection
		///</summary>
		public string UUID
		{
			get
			{
				return Current.UUID;
			}
			set
			{
				Current.UUID = value;
			}
		}

		///<summary>
		/// Returns whether the serial port connection is open
		///</summary>		
		public bool IsOpen
		{
			get
			{
			    return Current.IsOpen;
			}
		}

		///<summary>
		/// Specify baud rate for serial connection
		///</summary>
		public int BaudRate
		{
			get
			{
			    return Current.BaudRate;
			}

			set
			{
			    Current.BaudRate = value;
			}
		}
		public Stream BaseStream
		{
			get
			{
			    return Current.BaseStream;
			}
		}
		///<summary>
		/// Returns friendly device name for binded comport
		/// Note: Android serial connection is referenced by PortID
		/// and only returns a friendly device name if it is 
		/// already paired/binded
		///</summary>
		public string DeviceName
		{
			get
			{
			    return Current.DeviceName;
			}
		}

		public int BytesToRead
		{
			get
			{
			    return Current.BytesToRead;
			}  
		}

		///<summary>
		/// Returns a list of port IDs that are used to open a serial connection
		/// Note: Android returns the bluetooth hardware address of paired devices
		///</summary>
		public static string[] GetPortIDs()
		{
			return CreateSerialPortLibrary().GetPortIDs();
		}

		///<summary>
		/// Open serial connection specified in SerialPort.PortID
		/// If connection fails check that the PortID is for the right comport of 
		/// that the device is currently paired
		/// Note: Android serial connection is referenced by PortID
		///</summary>
		public void Open()
		{
			Current.UUID = GUID.SerialPortServiceClass_UUID;
			Current.Open();
		}

		///<summary>
		/// Close currently open serial connection
		///</summary>
		public void Close()
		{
			Current.Close();
		}

		///<summary>
		/// Read from open serial connection and return number of 
		/// bytes read and associated bytes in the byte[] specified 
		/// in the buffer paramter
		///</summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			return Current.Read(buffer, offset, count);
		}

		public int ReadByte()
		{
			return Current.ReadByte();
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			Current.Write(buffer, offset, count);
		}

		public void Write(string text)
		{
			Current.Write(text);
		}

		public void Write(byte[] data)
		{
		    Current.Write(data);
		}

	}
}
