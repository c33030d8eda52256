/*
 * Carries the serial port calls over a Bluetooth RFCOMM link to a bonded Android device chosen by
 * its hardware address in PortID. Open connects a socket using the service UUID, which
 * SerialPort.Open sets just before, and wraps the socket's input and output in
 * InternalAndroidBaseStream. Reads drain only data that is already available into a 1000-byte ring
 * buffer and hand out what it holds, so a read can return 0. Writes pass straight to the socket's
 * output stream, and Close shuts the streams before the socket.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using System.IO;
using Java.IO;
using Java.Util;
using Android.Bluetooth;
using EvraNo.SerialPortLib.Abstractions;

namespace EvraNo.SerialPortLib
{
	public class SerialPortLibraryImplementation : ISerialPortLibrary
	{
		/// <summary>
		/// Non-seekable stream whose reads come from a circular buffer, where _readbufferoffset is
		/// the next unread byte and _readbuffercount is how many unread bytes follow it.
		/// </summary>
		private class InternalAndroidBaseStream : Stream
		{
			private Stream _javaInStream;
			private Stream _javaOutStream;
			private int _readbufferoffset;
			private int _readbuffercount ;
			private byte[] _readbuffer = new byte[1000];			

			public InternalAndroidBaseStream(Stream JavaInStream, Stream JavaOutStream)
			{
				_javaInStream = JavaInStream;
				_javaOutStream = JavaOutStream;
				_readbufferoffset = 0;
				_readbuffercount = 0;
			}

			public override bool CanRead
			{
				get { return true; }
			}

			public override bool CanSeek
			{
				get { return false; }
			}

			public override bool CanWrite
			{
				get { return true; }
			}

			public override long Length
			{
				// Pulls in any pending data first, so this reports buffered unread bytes, which
				// BytesToRead relies on, not a total stream length.
				get { ReadIntoTempBuffer(); return _readbuffercount; }
			}

			public override long Position
			{
				get { throw new NotSupportedException(); }
				set { throw new NotSupportedException(); }
			}

			public override void Flush()
			{
				_javaOutStream.Flush();
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				ReadIntoTempBuffer();
				int returncount = 0;
				// Returns at most what is buffered; with 30 bytes buffered and count 100,
				// returncount is 30.
				returncount = count > _readbuffercount ? _readbuffercount : count;
				for (int i = 0; i < returncount; i++)
				{
					buffer[offset + i] = _readbuffer[_readbufferoffset++];
					_readbuffercount--;
					// Wraps the read position to the start, keeping the buffer circular.
					if (_readbufferoffset >= _readbuffer.Length) { _readbufferoffset = 0; }
				}
				return returncount;
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException();
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException();
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				try
				{
					if (_javaOutStream != null)
						_javaOutStream.Write(buffer, offset, count);
				}
				catch (Java.IO.IOException ex)
				{
					System.Diagnostics.Debug.WriteLine("Serial Port: Write exception " + ex.Message);
					throw new System.IO.IOException(ex.Message, ex);
				}
			}

			public override void Close()
			{
				if (_javaInStream != null)
					_javaInStream.Close();
				if (_javaOutStream != null)
					_javaOutStream.Close();
				base.Close();
			}

			private void ReadIntoTempBuffer()
			{
				try
				{
					if (_javaInStream != null)
					{
                        while (_javaInStream.IsDataAvailable() && _readbuffercount < _readbuffer.Length)
                        {
                            // Writes go after the last unread byte, wrapped modulo the buffer
                            // length.
                            int writeloc = (_readbufferoffset + _readbuffercount) % _readbuffer.Length;
                            // Reads only into contiguous free space: with offset 900 and count 50,
                            // writeloc is 950 and readcount is 50, up to the end; with offset 900
                            // and count 200, writeloc is 100 and readcount is 800, stopping at the
                            // unread data.
                            int readcount = _readbufferoffset + _readbuffercount < _readbuffer.Length ? _readbuffer.Length - writeloc : _readbufferoffset - writeloc;
                            _readbuffercount += _javaInStream.Read(_readbuffer, writeloc, readcount);
                        }
                    }
				}
				catch (Java.IO.IOException ex)
				{
					System.Diagnostics.Debug.WriteLine("Serial Port: ReadIntoTempBuffer exception " + ex.Message);
				}
			}
			
		}

		BluetoothSocket _socket = null;
		InternalAndroidBaseStream _basestream = null; 


		BluetoothAdapter _adapter = BluetoothAdapter.DefaultAdapter;

		public string PortID
		{
			get;
			set;
		}

		public string UUID
		{
			get;
			set;
		}

		public bool IsOpen
		{
			get
			{
				return _socket != null && _socket.IsConnected;
			}
		}
		
		public int BaudRate {
			get;
			set;
		}

		public Stream BaseStream
		{
			get
			{
                return _basestream;
			}
		}

		public int BytesToRead
		{
		    get
		    {
		        return _basestream != null ? (int) _basestream.Length : 0;
		    }  
		}


		public string DeviceName
		{
			get
			{
				// Returns an empty string when no bonded device's address matches PortID.
				foreach (BluetoothDevice NetDevice in _adapter.BondedDevices)
				{
					if (NetDevice.Address == PortID) { return NetDevice.Name; }
				}
				return "";
			}
		}

		public string[] GetPortIDs()
		{
			List<string> portids = new List<string>();
			foreach (BluetoothDevice _device in _adapter.BondedDevices)
			{
				portids.Add(_device.Address);
			}			
			return portids.ToArray();
		}

		public void Close()
		{
			try
			{
				if (_basestream != null)
					_basestream.Close();
				if (_socket != null)
					_socket.Close();
			}
			catch (Java.IO.IOException ex)
			{
				System.Diagnostics.Debug.WriteLine("SerialPort: close failed: " + ex.Message);
			}
			_socket = null;
		
		}


        public void Open()
		{			

			// A failed connect is only logged, so callers learn whether it worked through IsOpen,
			// which needs a connected socket.
			foreach(BluetoothDevice NetDevice in _adapter.BondedDevices)
			{
				if (NetDevice.Address == PortID)
				{
					try
					{
						_socket = NetDevice.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(UUID));
						_socket.Connect();

						_basestream = new InternalAndroidBaseStream(_socket.InputStream, _socket.OutputStream);
					}
					catch (Java.IO.IOException ex)
					{
						System.Diagnostics.Debug.WriteLine("Serial Port: Open Port failed: " + ex.Message);
					}

				}
			}
		 
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			return _basestream.Read(buffer, offset, count);
		}


		public int ReadByte()
		{
			return _basestream.ReadByte();
		}

		public void Write(string text)
		{
			// Text is sent as UTF-8 bytes.
			Write(System.Text.Encoding.UTF8.GetBytes(text));
		}

		public void Write(byte[] data)
		{            
			_basestream.Write(data,0,data.Length);
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			_basestream.Write(buffer,offset,count);      
		}

	}




}
