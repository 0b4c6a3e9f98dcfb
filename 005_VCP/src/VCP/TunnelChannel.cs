using System.Collections.Generic;

namespace VCP
{
    /// <summary>
    /// The settings of one transparent channel as TransparentChannelSettings shows them: list
    /// choices by index, the check boxes, the packet timeout and the start and end marker bytes.
    /// Like the profiles, this is the editor's state; no parameter id is tied to it.
    /// </summary>
    public unsafe struct tunnelChannel
    {
        public int baudrate, dataBits, parity, stopBits, bufferSize;
        public bool buffering, oldestFirst, newestFirst, sendRecords, sendNMEA, sendIMEI, removeIdentification;
        public int timeout, beginLength, endLength;
        public fixed sbyte begin[10];
        public fixed sbyte end[5];
    }

    static partial class Module1
    {
        /// <summary>
        /// Per channel index; a channel not yet edited shows a zeroed tunnelChannel.
        /// </summary>
        public static readonly Dictionary<int, tunnelChannel> tunnelChannels = new Dictionary<int, tunnelChannel>();
    }
}
