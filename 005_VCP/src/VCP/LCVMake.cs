/*
 * Maps each protocol name to a number and back, so callers can look a protocol up by name or by
 * number. Both constructors first set ProtocolNames and then call fillProtocolByName, which must
 * run last because it reads that array.
 */
using System;
using VCPLibrary;

namespace VCP
{
    public class LCVMake
    {        
        // Hidden part

        private BiDictionary<string, int> protocolByName = new BiDictionary<string, int>();
        private void fillProtocolByName()
        {
            // Numbering starts at 1, so the 0 that GetProtocolByName returns on a miss never
            // matches a real protocol.
            int proto = 1;
            foreach (string name in ProtocolNames)
            {
                // Names are lowered before Add, so names that differ only in case throw an
                // ArgumentException as duplicate keys.
                protocolByName.Add(name.ToLower(), proto);
                ++proto;
            }
        }

        public readonly int Id;
        public readonly string Name;
        public readonly string[] ProtocolNames;

        // Public part

        public LCVMake(int id, string name, int protocolCnt)
        {
            string[] names = new string[protocolCnt];
            // For name "X" and protocolCnt 2, this yields "X1" and "X2".
            for (int i = 0; i < protocolCnt; ++i) { names[i] = name + (i + 1); }
            Id = id;
            Name = name;
            ProtocolNames = names;            
            fillProtocolByName();
        }

        public LCVMake(int id, string name, string[] protocolNames)
        {
            Id = id;
            Name = name;
            ProtocolNames = protocolNames;
            fillProtocolByName();
        }

        public string removeAsterisk(string name)
        {
            if (name.EndsWith("*"))
            {
                name = name.Substring(0, name.Length - 1);
            }

            return name;
        }

        public int GetProtocolByName(String name)
        {
            int result = 0;
            // Lowering happens before the asterisk is removed, so "Tcp*" is looked up as "tcp"; a
            // miss leaves result at 0.
            protocolByName.TryGetValue(removeAsterisk(name.ToLower()), out result);
            return result;
        }

        public String GetProtocolName(int proto)
        {
            String result = null;

            try
            {
                // An unknown number makes getKeyByValue throw, and the empty catch turns that into
                // a null result.
                result = protocolByName.getKeyByValue(proto);
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
