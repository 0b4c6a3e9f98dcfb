using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FMConfiguration
{
    /// <summary>
    /// An implementation of IDataLink using files. 
    /// </summary>
    public class FileIO : IDataLink
    {
        private string fileName;

        public FileIO(string fileName)
        {
            this.fileName = fileName;
        }

        public Func<string> GetPassword { get; set; }

        public IEnumerable<IEnumerable<byte>> ReadConfig()
        {
            var ps = new List<IEnumerable<byte>>();
            // Each record is a 2-byte length, a 1-byte packet number and then the payload, as
            // written by WriteConfig.
            using (Stream s = File.OpenRead(fileName))
            {
                int packetId = 1;
                while (true)
                {
                    byte[] length = new byte[2];
                    byte[] id = new byte[1];
                    if (s.Read(length, 0, 2) < 2 || s.Read(id, 0, 1) < 1) break;

                    int packetLength = Common.LittleEndian.toInt(length);
                    // A length below 8 is taken as the end of the data.
                    if (packetLength < 8) break;

                    // Packet numbers must run 1, 2, 3... in order.
                    if (id[0] != packetId) throw new ApplicationException("Invalid file");

                    // The stored length counts 3 bytes beyond the payload, so those are subtracted
                    // before reading it.
                    packetLength -= 3;
                    byte[] content = new byte[packetLength];
                    if (s.Read(content, 0, packetLength) < packetLength)
                        throw new ApplicationException("Invalid file");

                    ps.Add(content);

                    packetId++;
                }
            }
            return ps;
        }

        public void WriteConfig(IEnumerable<IEnumerable<byte>> packets)
        {
            using (Stream s = File.Create(fileName))
            {
                byte[] id = new byte[1];
                id[0] = 1;
                foreach (var bs in packets)
                {
                    byte[] packet = bs.ToArray();

                    s.Write(Common.LittleEndian.toBytes(packet.Length + 3, 2), 0, 2);
                    s.Write(id, 0, 1);
                    s.Write(packet, 0, packet.Length);

                    // The packet number is a single byte, so it wraps around after 255.
                    id[0]++;
                }
            }
        }

        public int MaxPayloadSize { get { return 509; } }

        public void Dispose()
        {
        }
    }
}
