using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FMConfiguration
{
    public class ParserCfgSts : Communication.Parser
    {
        private int byteCnt = 0;

        protected override ParserResult onInputUpdate(List<byte> input)
        {
            byteCnt++;
            // A status reply is always exactly 13 bytes, checked only once all have arrived.
            if (byteCnt < 13)
            {
                return ParserResult.Undetermined;
            }

            byte[] bs = input.Take(13).ToArray();
            String prefix = Encoding.ASCII.GetString(bs);
            if (!prefix.StartsWith("@cfg_sts#"))
            {
                return ParserResult.Invalid;
            }
            // The 13 bytes must end in CR LF.
            if (!prefix.EndsWith("\r\n"))
            {
                return ParserResult.Invalid;
            }

            return ParserResult.Valid;
        }

        protected override void onReset()
        {
            byteCnt = 0;
        }
    }
}
