/*
 * Sends commands through an IPort and hands incoming bytes to listeners that each use a Parser to
 * find packet boundaries. The port's receive event calls into a Receiver. Under one lock, the
 * Receiver reads buffered bytes one at a time and feeds each byte to every registered
 * RecvStreamHandler. A handler passes the byte to its Parser; once the packet is complete, it runs
 * its callback and is dropped. receiveAsync registers such a one-shot listener, waitResponse
 * blocks on one with a timeout, and executeCommand clears old input, writes the command and then
 * waits for the reply.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using System.Text;
using log4net;

namespace Communication
{
    public class CommunicationException : Exception
    {
        public CommunicationException()
            : base("CommunicationError")
        {
        }
    }

    /// <summary>
    /// Thrown by waitResponse when no complete packet arrived before the timeout ran out.
    /// </summary>
    public class CommunicationTimeoutException : Exception
    {
        public CommunicationTimeoutException()
            : base("CommunicationTimeout")
        {
        }
    }


    public class Communication : ICommunication, IDisposable
    {
        private IPort port;
        private ILog log = LogManager.GetLogger(typeof(Communication));

        public Communication(IPort port)
        {
            this.port = port;
            asyncReceiver = new Receiver(port);
            port.RegisterRXHandler(asyncReceiver.receiveHandler);
        }

        private class RecvStreamHandler : AsyncReceiveHandler
        {
            private ILog log = LogManager.GetLogger(typeof(RecvStreamHandler));
            Parser parser;
            Action<byte[]> onReceive;

            public RecvStreamHandler (Parser parser, Action<byte[]> onReceive)
	        	{
                this.parser = parser;
                this.onReceive = onReceive;
	        	}
            
            /// <summary>
            /// Returns whether the handler still wants bytes. Completed hands a copy of the
            /// parser's bytes to the callback and returns false, so Receiver drops the handler.
            /// Error resets the parser and keeps listening, so a malformed prefix is thrown away
            /// rather than ending the receive. Parsing keeps listening.
            /// </summary>
            public bool PutByte(byte b)
            {
                Parser.ParserResult res = parser.addByte(b);
                switch (res)
                {
                    case (Parser.ParserResult.Completed):
                        byte[] packet = parser.getInput();
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Received (async): " + Common.Utils.ToString(packet));
                        }
                        // The callback runs on whichever thread called bytesReceived while the
                        // Receiver lock is held, so a callback that waits for another thread
                        // calling into the receiver would deadlock.
                        onReceive(packet);
                        return false;
                    case (Parser.ParserResult.Error):
                        parser.reset();
                        return true;
                }
                return true;
            }
        }

        private class Receiver
        {
            private object locker = new object();
            private List<RecvStreamHandler> streams = new List<RecvStreamHandler>();

            private IPort port;
            public Receiver(IPort port)
            {
                this.port = port;
            }

            /// <summary>
            /// Reads only while at least one handler is registered; with none, bytes stay in the
            /// port buffer for addHandler's own call to pick up. Finished handlers are collected
            /// and removed after the inner loop, because changing a List during foreach throws
            /// InvalidOperationException.
            /// </summary>
            private void bytesReceived()
            {
                lock (locker)
                {
                    // Example: two handlers waiting and three bytes buffered; if the first handler
                    // completes on the second byte, the third byte goes to the second handler
                    // alone.
                    while (port.BytesToRead != 0 && streams.Count > 0)
                    {
                        byte b = (byte)port.ReadByte();
                        List<RecvStreamHandler> discardList = new List<RecvStreamHandler>();
                        foreach (var stream in streams)
                        {
                            if (!stream.PutByte(b))
                                discardList.Add(stream);
                        }
                        foreach (var stream in discardList)
                        {
                            streams.Remove(stream);
                        }
                    }
                }
            }

            public void receiveHandler(Object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
            {
                bytesReceived();
            }

            /// <summary>
            /// Drains already buffered bytes on the caller's thread right after adding, so the
            /// callback can run before addHandler returns.
            /// </summary>
            public RecvStreamHandler addHandler(Parser parser, Action<byte[]> onPacketReceived)
            {
                RecvStreamHandler s = new RecvStreamHandler(parser, onPacketReceived);
                lock (locker)
                {
                    streams.Add(s);
                } 
                bytesReceived();
                return s;
            }
            public void removeHandler(RecvStreamHandler handler)
            {
                lock (locker)
                {
                    streams.Remove(handler);
                }
            }
        }
        private Receiver asyncReceiver;
        public enum CommandResult
        {
            Success = 0, 
            Timeout,
            Error,
        }
        public void sendCommand(byte[] command)
        {

            port.DiscardInBuffer();
            if (log.IsDebugEnabled)
                log.Debug("Sending:" + Common.Utils.ToString(command));
            port.WriteBytes(command);
        }

        /// <summary>
        /// The callback stores the packet and signals the event; the caller waits up to timeout
        /// milliseconds (-1 waits without limit), then unregisters. Because addHandler may complete
        /// at once, Set can come before WaitOne; the auto-reset event stays signalled until WaitOne
        /// consumes it. An empty result means no packet, since a completed packet holds at least
        /// the byte that completed it.
        /// </summary>
        public byte[] waitResponse(Parser responseParser, int timeout)
        {
            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            byte[] result = new byte[0];
            var handler = receiveAsync(responseParser, (packet) =>
            {
                result = packet;
                waitHandle.Set();
            });

            waitHandle.WaitOne(timeout);
            cancelAsyncReceive(handler);
            // The callback runs under the Receiver lock, which the removal above also takes, so no
            // callback can still set the handle.
            waitHandle.Dispose();
            if (result.Length == 0)
            {
                throw new CommunicationTimeoutException();
            }
            return result;
        }

        /// <summary>
        /// The handler is one-shot: it is dropped after its first complete packet, so call again
        /// for each packet wanted.
        /// </summary>
        public AsyncReceiveHandler receiveAsync(Parser packetParser, Action<byte[]> onPacketReceived)
        {
            return asyncReceiver.addHandler(packetParser, onPacketReceived);
        }

        public void cancelAsyncReceive(AsyncReceiveHandler handler)
        {
            // Only handles returned by receiveAsync work here; any other AsyncReceiveHandler fails
            // the cast with InvalidCastException.
            asyncReceiver.removeHandler((RecvStreamHandler)handler);
        }


        /// <summary>
        /// The response handler is added only after writing. This works because bytesReceived
        /// leaves bytes unread while no handler listens; if another receiveAsync handler is active,
        /// early reply bytes go to that handler alone.
        /// </summary>
        public byte[] executeCommand(byte[] command, Parser responseParser, int timeout)
        {
            port.DiscardInBuffer();
            sendCommand(command);
            return waitResponse(responseParser, timeout);
        }

        public void Dispose()
        {
            if (asyncReceiver != null)
                port.UnregisterRXHandler(asyncReceiver.receiveHandler);
            port.Dispose();
        }

        public string portName { 
            get {return port.Name;} 
        }

        /// <summary>
        /// Encodes as ASCII, where characters outside that range are sent as '?', so the string
        /// must carry any line ending the device needs.
        /// </summary>
        public byte[] executeCommand(string command, Parser responseParser, int timeout)
        {
            return executeCommand(Encoding.ASCII.GetBytes(command), responseParser, timeout);
        }

        public void discardInBuffer()
        {
            port.DiscardInBuffer();
        }

        public bool isOpen { get { return port.IsOpen;  } }
        public void open() { port.Open(); }
        public void close() { port.Close(); }

    }
}
