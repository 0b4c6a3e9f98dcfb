/*
 * Opens a named serial port at 115200 baud, 8 data bits, no parity, one stop bit, no handshake,
 * DTR and RTS raised and a 5000 ms write timeout, then wraps it in a Communication; if Open
 * throws, nothing is created.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Communication
{
    public static class PortFactory
    {
        public static IEnumerable<String> GetPortList() { return System.IO.Ports.SerialPort.GetPortNames(); }
        public static ICommunication ConnectToPort(string name)
        {
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(name);
            port.BaudRate = 115200;
            port.DataBits = 8;
            port.Parity = Parity.None;
            port.DtrEnable = true;
            port.RtsEnable = true;
            port.Handshake = Handshake.None;
            port.StopBits = StopBits.One;
            port.WriteTimeout = 5000;
            port.Open();
            return new Communication(new SerialPort(port));
        }
    }
}
