using System;

namespace FMConfiguration
{
    /// <summary>
    /// Thrown when a data reply is too short, out of sequence or shorter than its length field.
    /// </summary>
    internal class InvalidPacketException : System.Exception
    {
        public InvalidPacketException() : base("InvalidPacket") { }

        public InvalidPacketException(string msg) : base(msg) { }
    }
}
