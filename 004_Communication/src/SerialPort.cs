/*
 * Defines the port and communication interfaces and adapts System.IO.Ports.SerialPort to IPort,
 * mostly by passing calls straight through. Receive handlers are attached both to the port's
 * DataReceived event and to a multicast delegate that a background thread polls. Communication
 * registers its Receiver this way and reaches the port only through IPort.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace Communication
{
    public interface IPort : IDisposable
    {
        int ReadByte();
        void WriteBytes(byte[] bytes);
        int ReadTimeout { get; set; }
        int BytesToRead { get; }
        void DiscardInBuffer();
        void RegisterRXHandler(SerialDataReceivedEventHandler handler);
        void UnregisterRXHandler(SerialDataReceivedEventHandler handler);
        String Name { get; }
        bool IsOpen { get; }
        void Open();
        void Close();
    }

    /// <summary>
    /// The handle that receiveAsync returns and cancelAsyncReceive takes back; it is fed each
    /// received byte and returns false once its packet is complete.
    /// </summary>
    public interface AsyncReceiveHandler
    {
        bool PutByte(byte b);
    }

    public interface ICommunication : IDisposable
    {
        byte[] executeCommand(byte[] command, Parser responseParser, int timeout);
        byte[] executeCommand(string command, Parser responseParser, int timeout);
        byte[] waitResponse(Parser responseParser, int timeout);
        void sendCommand(byte[] command);
        AsyncReceiveHandler receiveAsync(Parser packetParser, Action<byte[]> onPacketReceived);
        void cancelAsyncReceive(AsyncReceiveHandler handler);
        string portName { get;}
        void discardInBuffer();

        bool isOpen { get; }
        void open();
        void close();
    }

    public class SerialPort : IPort
    {
        System.IO.Ports.SerialPort port;
        public SerialPort(System.IO.Ports.SerialPort port)
        {
            this.port = port;
        }
        public int ReadByte()
        {
            return port.ReadByte();
        }

        public void WriteBytes(byte[] bytes)
        {
            port.Write(bytes, 0, bytes.Length);
        }

        public int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        public void DiscardInBuffer()
        {
            port.DiscardInBuffer();
        }

        public void Dispose()
        {
            port.Dispose();
        }

        SerialDataReceivedEventHandler polledHandlers;

        public void RegisterRXHandler(SerialDataReceivedEventHandler handler)
        {
            port.DataReceived += handler;
            // Mono never raises DataReceived, so a background thread calls the handlers itself
            // while bytes are waiting, until the last one is unregistered.
            polledHandlers += handler;
            // The combined delegate equals the new handler only when none was registered before,
            // so the thread starts for the first handler alone; later registrations join the
            // running thread.
            if (polledHandlers == handler)
                new Thread(PollRX) { IsBackground = true }.Start();
        }

        void PollRX()
        {
            // Re-reads the field each pass and calls that snapshot, so an unregister during a call
            // takes effect on the next pass; the loop and thread end once the field is null. Where
            // DataReceived also fires, a handler may be entered from both threads; Communication's
            // Receiver serialises them with its lock.
            for (SerialDataReceivedEventHandler handlers; (handlers = polledHandlers) != null; Thread.Sleep(2))
            {
                try
                {
                    // Passes the raw port as sender and null event args, so handlers must not
                    // depend on e.
                    if (port.IsOpen && port.BytesToRead > 0)
                        handlers(port, null);
                }
                catch (Exception) { } // e.g. the port was closed meanwhile
            }
        }

        public void UnregisterRXHandler(SerialDataReceivedEventHandler handler)
        {
            port.DataReceived -= handler;
            // Removing the last handler makes the field null, which stops PollRX after at most one
            // more pass.
            polledHandlers -= handler;
        }


        public int BytesToRead
        {
            get { return port.BytesToRead; }
        }

        public string Name
        {
            get { return port.PortName; }
        }

        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        public void Open()
        {
            port.Open();
        }

        public void Close()
        {
            port.Close();
        }
    }
}
