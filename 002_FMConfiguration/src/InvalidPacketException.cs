/*
 * Thrown by DataLink.ReadConfig when a reply is too short or carries the wrong packet number.
 */
using System;

namespace FMConfiguration
{
    class InvalidPacketException : Exception
    {
        public InvalidPacketException() : base("InvalidPacket") { }
        public InvalidPacketException(String msg) :base(msg) { }
    }
}
