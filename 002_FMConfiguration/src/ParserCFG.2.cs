using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FMConfiguration
{
    public class ParserCfg : Communication.Parser
    {
        private int byteCnt;
        private bool prefixChecked = false;
        private int packetLength;

        protected override ParserResult onInputUpdate(List<byte> input)
        {
            byteCnt++;

            // The header is 8 bytes: a 5-byte prefix, a 2-byte length and a packet-number byte.
            if (!prefixChecked && byteCnt >= 8)
            {

                byte[] prefixBytes = input.Take(5).ToArray();
                string prefix = Encoding.ASCII.GetString(prefixBytes);
                if (prefix != "@cfg#")
                {
                    return ParserResult.Invalid;
                }

                packetLength = Common.LittleEndian.toInt(input.Skip(5).Take(2));
                // Nonzero lengths 1-3 are too short to hold the 3 bytes the length always counts.
                if (packetLength > 0 && packetLength < 4)
                {
                    return ParserResult.Invalid;
                }
                if (packetLength > 0)
                {
                    packetLength -= 3;
                }

                prefixChecked = true;
            }

            if (!prefixChecked)
            {
                return ParserResult.Undetermined;
            }

            // The reply is complete at the 8 header bytes plus the payload; a zero length gives a
            // header-only reply.
            if (byteCnt < packetLength + 8)
            {
                return ParserResult.Undetermined;
            }

            return ParserResult.Valid;
        }

        protected override void onReset()
        {
            byteCnt = 0;
            prefixChecked = false;
            packetLength = 0;
        }
    }

}
