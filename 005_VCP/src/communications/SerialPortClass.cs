/*
 * Wraps a System.IO.Ports.SerialPort behind the Communications base type, forwarding port
 * settings, open and close, reads, writes and data-received notification to it. Both constructors
 * build the port with the same defaults (COM1, 115200 baud, 8 data bits, no parity, one stop bit,
 * no handshake, DTR and RTS off) and subscribe the stored receive handler; one then applies the
 * caller's settings. Disposing unsubscribes that handler and disposes the port before base cleanup
 * runs.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime;

namespace communications
{
	class SerialPortClass : Communications
	{

		#region "Constructors"

		public SerialPortClass(string deviceName, int baudRate, int dataBits, Parity parity)
		{
			// If any setter below throws, this flag stays false and the finally block runs base
			// cleanup before the exception reaches the caller.
			bool constructed = false;

			try
			{
				this.receiveHandler = new SerialDataReceivedEventHandler(this.DataReceivedHandler);
				this.mDriver = new SerialPort();
				this.mDriver.PortName = "COM1";
				this.mDriver.BaudRate = 0x1C200;
				this.mDriver.DataBits = 8;
				this.mDriver.Parity = Parity.None;
				this.mDriver.StopBits = StopBits.One;
				this.mDriver.DtrEnable = false;
				this.mDriver.RtsEnable = false;
				this.mDriver.Handshake = Handshake.None;
				// -1 means writes never time out, while reads give up after 0xdac, which is 3500
				// ms.
				this.mDriver.WriteTimeout = -1;
				this.mDriver.ReadTimeout = 0xdac;
				this.mDriver.DataReceived += this.receiveHandler;
				// Caller values overwrite the defaults, so an invalid value such as a baud rate of
				// zero or less makes the SerialPort setter throw here.
				this.mDriver.PortName = deviceName;
				this.mDriver.BaudRate = baudRate;
				this.mDriver.DataBits = dataBits;
				this.mDriver.Parity = parity;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public SerialPortClass()
		{
			bool constructed = false;

			try
			{
				this.receiveHandler = new SerialDataReceivedEventHandler(this.DataReceivedHandler);
				this.mDriver = new SerialPort();
				this.mDriver.PortName = "COM1";
				this.mDriver.BaudRate = 0x1C200;
				this.mDriver.DataBits = 8;
				this.mDriver.Parity = Parity.None;
				this.mDriver.StopBits = StopBits.One;
				this.mDriver.DtrEnable = false;
				this.mDriver.RtsEnable = false;
				this.mDriver.Handshake = Handshake.None;
				this.mDriver.WriteTimeout = -1;
				this.mDriver.ReadTimeout = 0xdac;
				this.mDriver.DataReceived += this.receiveHandler;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		#endregion


		// Methods
		#region "Methods"
		private void DisposeManaged()
		{
			this.mDriver.DataReceived -= this.receiveHandler;
			this.mDriver.Dispose();
		}

		

		public override void setPortName(string name)
		{
			// A null or empty name falls back to COM1 rather than being rejected.
			if (string.IsNullOrEmpty(name))
			{
				this.mDriver.PortName = "COM1";
			}
			else
			{
				this.mDriver.PortName = name;
			}
		}


		public override string getPortName()
		{
			return this.mDriver.PortName;
		}


		public override void DiscardInBuffer()
		{
			// The base buffer is cleared even when the port is closed. The driver buffer is
			// cleared only when the port is open, because SerialPort throws on a closed port.
			base.DiscardInBuffer();
			if (this.mDriver.IsOpen)
			{
				this.mDriver.DiscardInBuffer();
			}
		}


		public override void DiscardOutBuffer()
		{
			if (this.mDriver.IsOpen)
			{
				this.mDriver.DiscardOutBuffer();
			}
		}


		public override int BytesToRead()
		{
			return this.mDriver.BytesToRead;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsOpen()
		{
			return this.mDriver.IsOpen;
		}


		public override void Open()
		{
			// Open waits 300 ms first, and Close waits 300 ms after closing.
			Thread.Sleep(300);
			this.mDriver.Open();
		}

		public override void Close()
		{
			this.mDriver.Close();
			Thread.Sleep(300);
		}


		

		public override byte ReadByte()
		{
			return (byte)this.mDriver.ReadByte();
		}


		public override int Read(byte[] buffer, int offset, int count)
		{
			byte[] array = null;

			// Data lands in a 1024-byte scratch array at the same offset and is copied back index
			// for index. For example, with offset 10 and 5 bytes read, array[10..14] goes to
			// buffer[10..14]. So offset + count must not exceed 1024.
			array = new byte[1024];
			int bytesRead = this.mDriver.Read(array, offset, count);
			for (int index = offset; index < offset + bytesRead; index++)
			{
				buffer[index] = array[index];
			}

			return bytesRead;
		}


		public override int Read(byte[] buffer)
		{
			byte[] array = null;

			array = new byte[0x400];
			int bytesRead = 0;
			try
			{
				// Any exception, including a read timeout, returns 0. The buffer passed in must
				// hold up to 1024 bytes.
				bytesRead = this.mDriver.Read(array, 0, array.Length);
			}
			catch (Exception)
			{
				return 0;
			}

			for (int index = 0; index < bytesRead; index++)
			{
				buffer[index] = array[index];
			}

			return bytesRead;
		}


		public override void Write(byte[] buffer, int offset, int count)
		{
			byte[] array = null;

			// Here count is treated as an end index, not a length. For example, offset 2 and count
			// 6 sends the 4 bytes buffer[2..5].
			array = new byte[count - offset];
			for (int index = 0; index < (count - offset); index++)
			{
				array[index] = buffer[offset + index];
			}
			this.mDriver.Write(array, 0, count - offset);
		}


		public override void Write(string text)
		{
			this.mDriver.Write(text);
		}


		public override void disableReceiveHandler()
		{
			this.mDriver.DataReceived -= this.receiveHandler;
		}

		public override void enableReceiveHandler()
		{
			// Each call adds another subscription, so enabling twice makes every event fire twice.
			this.mDriver.DataReceived += this.receiveHandler;
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
		#endregion


		// Fields
		#region "Private Variables"
		protected SerialPort mDriver;
		protected SerialDataReceivedEventHandler receiveHandler;
		#endregion


	}
}
