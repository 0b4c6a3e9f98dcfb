using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Common;

namespace FMConfiguration
{
    /// <summary>
    /// Application layer to receive and transmit configuration.
    /// </summary>
    public class ConfigAppLayer : IAppLayer
    {
        private ILog logger = LogManager.GetLogger(typeof(ConfigAppLayer));

        public IDataLink dataLink { get; set; }

        /// <summary>
        /// Read configuration from dataLink.
        /// </summary>
        /// <returns>Updated RawParameterCollection.</returns>
        public RawParameterCollection GetConfig()
        {
            RawParameterCollection ps = new RawParameterCollection();

            // Put parameters from packets into ps
            foreach (var packet in dataLink.ReadConfig())
            {
                List<byte> packetBuf = packet.ToList();
                // A packet starts with a 2-byte little-endian count of the parameters that follow
                // it.
                int count = LittleEndian.toInt(packetBuf.GetRange(0, 2));
                packetBuf.RemoveRange(0, 2);

                // Each parameter is a 2-byte id, a 1-byte length and then that many content bytes;
                // a short or truncated tail ends the packet early.
                while (count > 0)
                {
                    if (packetBuf.Take(3).Count() < 3) break;

                    List<byte> paramIdBuf = packetBuf.GetRange(0, 2);
                    int paramId = LittleEndian.toInt(paramIdBuf);
                    // The id is treated as unsigned 16-bit, so a value read as negative is moved
                    // into the range 0..0xFFFF.
                    if (paramId < 0) paramId += 0x10000;

                    int length = packetBuf[2];

                    // GetRange throws when fewer than length bytes remain, so a truncated
                    // parameter raises an error here.
                    List<byte> paramContent = packetBuf.GetRange(3, length);
                    if (paramContent.Count() != length) break;

                    // A duplicate id overwrites the value stored earlier.
                    ps[paramId] = paramContent;
                    packetBuf.RemoveRange(0, length + 3);
                    count--;
                }
            }
            return ps;
        }

        /// <summary>
        /// Encode rawparameteres of a given parameter id into binary. 
        /// </summary>
        /// <param name="id">Parameter id</param>
        /// <param name="bs">Content as ba</param>
        /// <returns>Encoded parameter</returns>
        private IEnumerable<byte> paramToBytes(int id, IEnumerable<byte> bs)
        {
            // The length field is one byte, so content is expected to be at most 255 bytes.
            return LittleEndian.toBytes(id, 2).Concat(LittleEndian.toBytes(bs.Count(), 1)).Concat(bs);
        }

        /// <summary>
        /// Pack parameters into packets. 
        /// </summary>
        /// <param name="ps">RawParameterCollection</param>
        /// <returns>Packets, each as an IEnumerable<byte></returns>
        private IEnumerable<IEnumerable<byte>> makePackets(RawParameterCollection ps)
        {
            IEnumerable<byte> buf = new List<byte>();
            List<IEnumerable<byte>> packets = new List<IEnumerable<byte>>();
            // The 2 counts the parameter-count header at the front of every packet.
            int packetLength = 2;
            int nParameters = 0;
            foreach (var pair in ps)
            {
                logger.Debug($"ConfigId: {pair.Key}, content: {Common.Utils.ToString(pair.Value)}");

                IEnumerable<byte> content = paramToBytes(pair.Key, pair.Value);

                int contentLength = content.Count();

                // A parameter that would push the packet past MaxPayloadSize starts a new packet.
                // For example, with 2 header bytes plus 500 bytes used, a 10-byte parameter makes
                // 512 > 509 and is moved to the next packet.
                if (packetLength + contentLength > dataLink.MaxPayloadSize)
                {
                    logger.Debug("End of packet");
                    packets.Add(LittleEndian.toBytes(nParameters, 2).Concat(buf));
                    nParameters = 0;
                    buf = new List<byte>();
                    packetLength = 2;
                }
                buf = buf.Concat(content);

                packetLength += contentLength;
                nParameters++;
            }

            // packetLength is never below 2 here, so a final packet is always added; an empty
            // collection gives one packet with a count of 0.
            if (packetLength != 0)
            {
                logger.Debug("End of packet");
                packets.Add(LittleEndian.toBytes(nParameters, 2).Concat(buf));
            }
            return packets;
        }

        /// <summary>
        /// Send configuration through dataLink.
        /// </summary>
        /// <param name="ps">RawParameterCollection</param>
        public void SetConfig(RawParameterCollection ps)
        {
            dataLink.WriteConfig(makePackets(ps));
        }
    }
}
