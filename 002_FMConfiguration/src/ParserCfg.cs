/*
 * Frames a configuration data reply. After eight bytes it checks the "@cfg#" prefix and reads the
 * two-byte length at offsets 5-6, then completes once the payload that length describes has
 * arrived.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Common;
using Communication;

namespace FMConfiguration {
	public class ParserCfg : Parser {
		private int byteCnt;
		private bool prefixChecked;
		private int packetLength;

		protected override ParserResult onInputUpdate(List<byte> input) {
			byteCnt++;
			if(!prefixChecked && byteCnt >= 8) {
				byte[] prefix = input.Take(5).ToArray();
				if(Encoding.ASCII.GetString(prefix) != "@cfg#")
					return ParserResult.Error;
                packetLength = LittleEndian.toInt(input.Skip(5).Take(2));
				// Lengths 1-3 are errors. A length of 0 completes at eight bytes as the end
				// marker; for example, 103 completes at 108 bytes.
				if(packetLength > 0 && packetLength < 4)
					return ParserResult.Error;
                if (packetLength > 0)
					packetLength -= 3;
				prefixChecked = true;
			}

			if(!prefixChecked)
				return ParserResult.Parsing;
			else return (byteCnt >= packetLength + 8) ? ParserResult.Completed : ParserResult.Parsing;
		}

		protected override void onReset() {
			byteCnt = 0;
			prefixChecked = false;
			packetLength = 0;
		}
    }
}
