using System.Collections.Generic;
using System.IO;

namespace DiffToSMS
{
    /// <summary>
    /// Reads configuration files (.f?4c) and diffs (.f?4d): little-endian records of u16 length
    /// (payload + 3), u8 record number counting from 1, and the payload; a payload is a u16 count
    /// followed by that many entries of u16 id, u8 value length and the value.
    /// </summary>
    static class FMConfiguration
    {
        /// <summary>
        /// An empty stream is an empty diff. A record out of sequence, shorter than its length or
        /// holding fewer entries than its count throws InvalidFormatException or EndOfStreamException.
        /// </summary>
        public static List<Parameter> ReadFile(Stream stream)
        {
            var prms = new List<Parameter>();
            var file = new BinaryReader(stream);
            for (byte no = 1; stream.Position < stream.Length; no++)
            {
                int length = file.ReadUInt16();
                if (length < 5 || file.ReadByte() != no)
                    throw new InvalidFormatException();

                var record = new BinaryReader(new MemoryStream(readBytes(file, length - 3)));
                for (int count = record.ReadUInt16(); count > 0; count--)
                {
                    int id = record.ReadUInt16();
                    prms.Add(new Parameter(id, readBytes(record, record.ReadByte())));
                }
            }
            return prms;
        }

        private static byte[] readBytes(BinaryReader reader, int count)
        {
            var bytes = reader.ReadBytes(count);
            if (bytes.Length < count)
                throw new InvalidFormatException();
            return bytes;
        }
    }
}
