/*
 * Converts between a RawParameterCollection and the packets of an IDataLink. GetConfig parses what
 * ReadConfig returns into id-to-bytes entries. SetConfig and CountPackets serialize entries with
 * makePackets, which keeps each packet within the link's MaxPayloadSize. Each packet is a two-byte
 * parameter count followed by entries: a two-byte id, a one-byte value length, then the value
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;
using Common;

namespace FMConfiguration
{
    public class ConfigAppLayer : IAppLayer
    {
        private ILog logger = LogManager.GetLogger(typeof(ConfigAppLayer));

        public IDataLink dataLink { get; set; } = new DummyDataLink();

        /// <summary>
        /// Default link that keeps dataLink non-null. Every member except Dispose and
        /// MaxPayloadSize throws NotSupportedException, so a real link must be assigned before
        /// GetConfig or SetConfig. CountPackets still works because it only reads MaxPayloadSize.
        /// </summary>
        class DummyDataLink : IDataLink {

            public Func<string> GetPassword {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public void Dispose() { }

            public IEnumerable<IEnumerable<byte>> ReadConfig() {
                throw new NotSupportedException();
            }

            public void WriteConfig(IEnumerable<IEnumerable<byte>> packets) {
                throw new NotSupportedException();
            }

            /** Maximum size of payload of each packet. */
            public int MaxPayloadSize { get; } = 509;
        }

        public ConfigAppLayer() {}

        public RawParameterCollection GetConfig()
        {
            RawParameterCollection ps = new RawParameterCollection();
            foreach (var packet in dataLink.ReadConfig())
            {
                var bs = packet.ToList();
                // A packet shorter than two bytes makes GetRange throw here.
                int paramCount = LittleEndian.toInt(bs.GetRange(0, 2));
                bs.RemoveRange(0, 2);
                for (;paramCount > 0;paramCount--)
                {
                    // With fewer than three bytes left there is no complete entry header, so
                    // parsing of this packet stops quietly even if the count promised more
                    // entries.
                    if (bs.Take(3).Count() < 3) break;
                    int idValue = LittleEndian.toInt(bs.GetRange(0, 2));
                    // Maps a negative result of toInt into 0..65535; for example, -1 becomes
                    // 65535.
                    if (idValue < 0) idValue += 65536;
                    int valueLength = bs[2];
                    var bytes = bs.Skip(3).Take(valueLength).ToList();
                    // A value cut short by the end of the packet ends this packet's parsing
                    // without being stored.
                    if (bytes.Count() != valueLength) break;
                    ps[idValue] = bytes;
                    bs.RemoveRange(0, valueLength + 3);
                }
            }
            return ps;
        }

        private IEnumerable<byte> paramToBytes(int id, IEnumerable<byte> bs) {
            return LittleEndian.toBytes(id, 2)
                .Concat(LittleEndian.toBytes(bs.Count(), 1))
                .Concat(bs);
        }

        private IEnumerable<IEnumerable<byte>> makePackets(RawParameterCollection ps) {
            IEnumerable<byte> packet = new List<byte>();
            List<IEnumerable<byte>> packets = new List<IEnumerable<byte>>();

            int pkLength = 2; //Already have 2 bytes of parameter count.
            int pkParamCount = 0;
            foreach(var p in ps)
            {
                logger.Debug(String.Format("ConfigId: {0}, content: {1}", p.Key, Utils.ToString(p.Value)));
                var bs = paramToBytes(p.Key, p.Value);
                int pLength = bs.Count();
                // Example with the 509 limit: after 101 five-byte entries the packet holds 2 + 505
                // = 507 bytes. A 102nd five-byte entry would make 512, so the packet is closed and
                // a new one starts at 2 bytes for its count field.
                if (pkLength + pLength > dataLink.MaxPayloadSize)
                {
                    logger.Debug("End of packet");
                    packets.Add(LittleEndian.toBytes(pkParamCount, 2).Concat(packet));
                    pkParamCount = 0;
                    packet = new List<byte>();
                    pkLength = 2;
                }
                packet = packet.Concat(bs);
                pkLength += pLength;
                pkParamCount++;
            }
            // pkLength is at least 2 here, so the final packet is always added; an empty
            // collection yields one packet holding just a zero count.
            if (pkLength > 0) {
                logger.Debug("End of packet");
                packets.Add(LittleEndian.toBytes(pkParamCount, 2).Concat(packet));
            }
            return packets;
        }
        
        /** Return number of packets to be transmitted to set these params. */
        public int CountPackets(RawParameterCollection ps) {
            // Builds the packets without sending them, so the count matches what SetConfig would
            // send for the same collection and link.
            return makePackets(ps).Count();
        }

        public void SetConfig(RawParameterCollection ps) {
            dataLink.WriteConfig(makePackets(ps));
        }
    }
}
