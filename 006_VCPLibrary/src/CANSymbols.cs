/*
 * Reads an embedded resource once, in the static constructor, into a shared map from a 32-bit key
 * to lists of byte arrays; each instance takes the list for one make and type and numbers its
 * entries with consecutive ids. Each record is a 4-byte key, a 2-byte length, then entries each
 * led by one length byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Resources;
using Communication;

namespace VCPLibrary
{
    using System.Reflection;
    using System.IO;
    public class CANSymbols
    {
        // make|type -> parameter list
        static Dictionary<uint, IEnumerable<byte[]>> symbols;

        Dictionary<int, byte[]> parameters = new Dictionary<int,byte[]>();
        public CANSymbols(int make, int type, int firstId, int count)
        {
            // A zero make or type leaves the map empty, so GetParameter returns null for every id.
            if (make == 0 || type == 0) return;
            IEnumerable<byte[]> table = GetSymbolData(make, type);
            IEnumerable<int> ids = Enumerable.Range(firstId, count);
            // Zip stops at the shorter sequence, so with firstId 10, count 5 and a three-entry
            // list only ids 10, 11 and 12 get entries.
            parameters = ids.Zip(table, (id, p) => Tuple.Create(id, p)).ToDictionary((t) => t.Item1, (t) => t.Item2);
        }
        public byte[] GetParameter(int id)
        {
            byte[] param = null;
            parameters.TryGetValue(id, out param);
            return param;
        }
        static CANSymbols()
        {
            symbols = new Dictionary<uint, IEnumerable<byte[]>>();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("VCPLibrary.Symbols.bin"))
            {
                for(;;)
                {
                    byte[] head = new byte[6];
                    if (stream.Read(head, 0, 6) < 6) break;
                    uint key = BitConverter.ToUInt32(head, 0);
                    int len = BitConverter.ToUInt16(head, 4);
                    List<byte[]> symbolList = new List<byte[]>();
                    while (len > 0)
                    {
                        int symLen = stream.ReadByte();
                        byte[] symbol = new byte[symLen];
                        stream.Read(symbol, 0, symLen);
                        // The record length includes each entry's length byte, so entries of 3 and
                        // 2 bytes consume 4 + 3 = 7.
                        len -= symLen + 1;
                        symbolList.Add(symbol);
                    }
                    symbols[key] = symbolList;
                }
            }
        }
        public static IEnumerable<byte[]> GetSymbolData(int make, int type)
        {
            IEnumerable<byte[]> symbolList = null;
            // Make goes in the high 16 bits, so make 2 and type 5 give key 0x00020005.
            if (symbols.TryGetValue((uint)((make << 16) | type), out symbolList))
                return symbolList;
            return new byte[0][];
        }
    }
}
