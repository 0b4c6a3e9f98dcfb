using System;
using System.Collections.Generic;

namespace FMConfiguration
{
    /// <summary>
    /// Interface of configuration transmitting layer.
    /// </summary>
    public interface IDataLink : IDisposable
    {

        /// <summary>
        /// Read all configuration packets.
        /// </summary>
        /// <returns>Each packet is an IEnumerable of bytes.</returns>
        IEnumerable<IEnumerable<byte>> ReadConfig();

        /// <summary>
        /// Write all configuration packets. 
        /// </summary>
        /// <param name="packets">An enumerator, each 
        /// packet is an IEnumerable of bytes</param>
        void WriteConfig(IEnumerable<IEnumerable<byte>> packets);

        /// <summary>
        /// The maximum length of payload of each packet.
        /// </summary>
        int MaxPayloadSize { get; }

        /// <summary>
        /// Callback which request user to input user name and password when 
        /// dataLink fails to log in and after user pressed the Read or Write
        /// button in the software.
        /// </summary>
        Func<string> GetPassword { get; set; }
    }
}
