/*
 * Base for a byte transport that matches incoming data against registered parsers. Execute and
 * Command register a parser with its own AutoResetEvent in WaitingParsers, Command also writes a
 * request, and both block up to the timeout for that event. DataReceivedHandler drains the port
 * into receivedDataQueue and raises RxEvent, whose handler ProcessDataWithParsers is attached in
 * the constructor. One mutex guards the parser dictionary and is held across the whole receive
 * dispatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
namespace communications
{
	internal abstract partial class Communications : IDisposable
	{
		public abstract void setPortName(string name);

		public abstract string getPortName();

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool IsOpen();

		public abstract void Open();

		public abstract void Close();

		public abstract int Read(byte[] buffer, int offset, int count);

		public abstract int Read(byte[] buffer);

		public abstract byte ReadByte();

		public abstract void Write(byte[] buffer, int offset, int count);

		public abstract void disableReceiveHandler();

		public abstract void enableReceiveHandler();

		public Communications()
		{
			// Wrapped by Queue.Synchronized because the receive handler enqueues while other
			// threads may read or clear it; 1000 is only the starting capacity.
			this.receivedDataQueue = Queue.Synchronized(new Queue(1000));
			this.portErrorSet = false;
			this.WaitingParsers = new Dictionary<Parser, AutoResetEvent>();
			this.parserDictionaryMutex = new Mutex();
			this.RxEvent += new Communications.DataHandler(this.ProcessDataWithParsers);
		}

		private void ReleaseResources()
		{
			this.parserDictionaryMutex.Close();
		}

		public virtual void DiscardInBuffer()
		{
			this.receivedDataQueue.Clear();
		}

		public virtual void DiscardOutBuffer()
		{
		}

		public virtual void Write(string text)
		{
			// ASCII maps each char to one byte, with non-ASCII chars becoming '?', so text.Length
			// equals the byte count.
			byte[] bytes = ASCIIEncoding.ASCII.GetBytes(text.ToCharArray());
			this.Write(bytes, 0, text.Length);
		}

		public void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				// Held until finally, so draining the port and running RxEvent handlers happen
				// under the same lock that Execute and Command take to change WaitingParsers.
				this.parserDictionaryMutex.WaitOne();
				while (this.BytesToRead() > 0)
				{
					byte b = this.ReadByte();
					this.receivedDataQueue.Enqueue(b);
				}
				this.raise_RxEvent();
			}
			catch (Exception)
			{
			}
			finally
			{
				// Exceptions from reading or from handlers are discarded above; this release runs
				// in every case.
				this.parserDictionaryMutex.ReleaseMutex();
			}
		}

		public ReadOperationResult Execute(int timeoutMs, Parser parser)
		{
			AutoResetEvent autoResetEvent = null;
			autoResetEvent = new AutoResetEvent(false);
			this.parserDictionaryMutex.WaitOne();
			// Registered before waiting so data arriving from now on reaches this parser; Add
			// rejects a parser instance that is already registered.
			this.WaitingParsers.Add(parser, autoResetEvent);
			this.parserDictionaryMutex.ReleaseMutex();
			ReadOperationResult result;
			try
			{
				// Cleared after registration; a port error flagged during the wait turns a set
				// event into PORT_ERROR instead of the parser's result.
				this.portErrorSet = false;
				if (autoResetEvent.WaitOne(timeoutMs, false))
				{
					if (this.portErrorSet)
					{
						result = new ReadOperationResult(ReadOperationResult.Result.PORT_ERROR);
					}
					else
					{
						result = parser.getResult();
					}
				}
				else
				{
					result = new ReadOperationResult(ReadOperationResult.Result.TIMEOUT);
				}
			}
			catch (Exception)
			{
				result = new ReadOperationResult(ReadOperationResult.Result.INTERNAL_ERROR);
			}
			finally
			{
				this.parserDictionaryMutex.WaitOne();
				this.WaitingParsers.Remove(parser);
				this.parserDictionaryMutex.ReleaseMutex();
				autoResetEvent.Close();
			}
			return result;
		}

		public ReadOperationResult Command(byte[] writeData, int count, Parser parser, int timeoutMs)
		{
			byte[] array = null;
			array = new byte[count];
			// Sends only the first count bytes; Array.Copy throws if count exceeds the length of
			// writeData.
			Array.Copy(writeData, array, count);
			return this.Command(array, parser, timeoutMs);
		}

		public virtual ReadOperationResult Command(byte[] writeData, Parser parser, int timeoutMs)
		{
			AutoResetEvent autoResetEvent = null;
			autoResetEvent = new AutoResetEvent(false);
			this.parserDictionaryMutex.WaitOne();
			// Registered before the write so a reply that arrives immediately is still parsed.
			this.WaitingParsers.Add(parser, autoResetEvent);
			this.parserDictionaryMutex.ReleaseMutex();
			ReadOperationResult result;
			try
			{
				// Every command pauses 10 ms before writing.
				Thread.Sleep(10);
				// An empty array sends nothing, and the call then behaves like Execute. A failed
				// write ends as INTERNAL_ERROR, and the parser is unregistered below.
				if (writeData.Length > 0)
				{
					this.Write(writeData, 0, writeData.Length);
				}
				this.portErrorSet = false;
				if (autoResetEvent.WaitOne(timeoutMs, false))
				{
					if (this.portErrorSet)
					{
						result = new ReadOperationResult(ReadOperationResult.Result.PORT_ERROR);
					}
					else
					{
						result = parser.getResult();
					}
				}
				else
				{
					result = new ReadOperationResult(ReadOperationResult.Result.TIMEOUT);
				}
			}
			catch (Exception)
			{
				result = new ReadOperationResult(ReadOperationResult.Result.INTERNAL_ERROR);
			}
			finally
			{
				this.parserDictionaryMutex.WaitOne();
				this.WaitingParsers.Remove(parser);
				this.parserDictionaryMutex.ReleaseMutex();
				autoResetEvent.Close();
			}
			return result;
		}

		public ReadOperationResult Command(string commandString, Parser parser, int timeoutMs)
		{
			ReadOperationResult readOperationResult;
			// A null or empty string sends nothing and only waits for the parser.
			if (string.IsNullOrEmpty(commandString))
			{
				byte[] array = new byte[0];
				readOperationResult = this.Command(array, parser, timeoutMs);
			}
			else
			{
				readOperationResult = this.Command(ASCIIEncoding.ASCII.GetBytes(commandString.ToCharArray()), parser, timeoutMs);
			}
			return readOperationResult;
		}

		protected event Communications.DataHandler RxEvent
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.rxEventHandlers = (Communications.DataHandler)Delegate.Combine(this.rxEventHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.rxEventHandlers = (Communications.DataHandler)Delegate.Remove(this.rxEventHandlers, value);
			}
		}

		[SpecialName]
		protected void raise_RxEvent()
		{
			Communications.DataHandler dataHandler = null;
			// Copied to a local so a handler removed between the null check and the call cannot
			// cause a null invocation.
			dataHandler = this.rxEventHandlers;
			if (dataHandler != null)
			{
				dataHandler();
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool clean)
		{
			if (clean)
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private Communications.DataHandler rxEventHandlers;

		protected Queue receivedDataQueue;

		protected SerialError portError;

		protected bool portErrorSet;

		private Dictionary<Parser, AutoResetEvent> WaitingParsers;

		private Mutex parserDictionaryMutex;

		protected delegate void DataHandler();
	}
}
