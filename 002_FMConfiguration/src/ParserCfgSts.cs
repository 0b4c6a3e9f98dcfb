/*
 * Frames the fixed 13-byte status reply. It waits for 13 bytes, then requires the "@cfg_sts#"
 * prefix and a CR LF ending, leaving the status bytes at offsets 9 and 10 for DataLink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Communication;

namespace FMConfiguration
{
    public class ParserCfgSts : Parser
    {
        private int byteCnt;

        protected override ParserResult onInputUpdate(List<byte> input)
        {
            //'@cfg_sts#' + function cmd + password status + '\r\n' with 13 bytes length
            byteCnt++;
            if (byteCnt < 13) return ParserResult.Parsing;
            string content = Encoding.ASCII.GetString(input.Take(13).ToArray());
            if (!content.StartsWith("@cfg_sts#")) return ParserResult.Error;
            if (!content.EndsWith("\r\n")) return ParserResult.Error;
            return ParserResult.Completed;
        }

        protected override void onReset()
        {
            byteCnt = 0;
        }
    }
}
