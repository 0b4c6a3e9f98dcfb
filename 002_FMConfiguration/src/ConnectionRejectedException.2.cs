using System;

namespace FMConfiguration
{
    /// <summary>
    /// 记录读写进程在连接的时候遇到错误。可能的原因有：没有回应、读写进程被占用
    /// </summary>
    public class ConnectionRejectedException : System.Exception
    {
        /// <summary>
        /// Thrown when the device will not open a configuration session.
        /// </summary>
        public ConnectionRejectedException() : base("ConnectionRejected") { }
        public ConnectionRejectedException(string msg) : base(msg) { }
    }
}
