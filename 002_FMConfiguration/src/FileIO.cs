/*
 * Stands in for the device link by storing packets in a file. Each packet is written as a two-byte
 * length (payload plus three), a one-byte packet number counting from 1, and the payload.
 * ReadConfig reads them back in order and throws ApplicationException on a wrong number or a
 * truncated payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Common;
namespace FMConfiguration
{
    /** Use local file to simulate DataLink. */
    public class FileIO : IDataLink
    {
        /** Read from or write to this file. */
        private String fileName;
        
        public FileIO(String fileName)
        {
            this.fileName = fileName;
        }

        public Func<string> GetPassword { get; set; }

        public IEnumerable<IEnumerable<byte>> ReadConfig()
        {
            var packets = new List<IEnumerable<byte>>();

            using(Stream rs = File.OpenRead(fileName))
            {
                int expectedPkId = 0x01;
                while(true)
                {
                    var lengthBytes = new byte[2];
                    var pkIdByte = new byte[1];
                    
                    // Reaching end of file at a packet header ends reading without error.
                    if (rs.Read(lengthBytes, 0, 2) < 2) break;
                    if (rs.Read(pkIdByte, 0, 1) < 1) break;

                    int length = LittleEndian.toInt(lengthBytes);
                    // A length below 8 also ends reading quietly. A packet holding only a two-byte
                    // zero count is stored with length 5, so it reads back as no packets at all.
                    if (length < 8) break;

                    if (pkIdByte[0] != expectedPkId)
                        throw new ApplicationException("Invalid file");

                    length -= 3;
                    var payload = new byte[length];
                    
                    if (rs.Read(payload, 0, length) < length)
                        throw new ApplicationException("Invalid file");
                    
                    packets.Add(payload);
                    expectedPkId++;
                }
            }

            return packets;
        }

        public void WriteConfig(IEnumerable<IEnumerable<byte>> packets)
        {
            // File.Create replaces any existing file.
            using (Stream ws = File.Create(fileName))
            {
                var pkId = new byte[]{ 0x01 };
                foreach (var pk in packets)
                {
                    var pkBytes = pk.ToArray();
                    ws.Write(LittleEndian.toBytes(pkBytes.Length + 3, 2), 0, 2);
                    ws.Write(pkId, 0, 1);
                    ws.Write(pkBytes, 0, pkBytes.Length);
                    // pkId is a byte, so the packet number wraps after 255.
                    pkId[0]++;
                }
            }
        }

        public int MaxPayloadSize => 509;

        public void Dispose() { }
    }
}
