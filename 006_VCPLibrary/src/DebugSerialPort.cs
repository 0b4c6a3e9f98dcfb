/*
 * Serial port that records the last string sent through Write(String); calls made through a
 * SerialPort reference bypass it.
 */
using System;
using System.IO.Ports;

namespace VCPLibrary {
    public class DebugSerialPort: SerialPort {

        public String LastSentString { get; private set; } = null;

        public new void Write(String s) {
            this.LastSentString = s;
            base.Write(s);
        }

    }
}
