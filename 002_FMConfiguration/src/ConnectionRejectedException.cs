/*
 * Thrown by DataLink.open when the start reply refuses the session; the default message is
 * "ConnectionRejected".
 */
using System;

namespace FMConfiguration
{
    public class ConnectionRejectedException : Exception
    {
        public ConnectionRejectedException()
            : base("ConnectionRejected")
        { }

        public ConnectionRejectedException(String msg) : base(msg) { }
    }
}
