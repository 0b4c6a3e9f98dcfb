/*
 * Collects a firmware-update reply up to a trailing CR LF. The reply completes only if it starts
 * with "*FU_OK|"; any other complete line is an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Communication;

namespace FMConfiguration {
	//find "*FU_OK|" .... "\r\n"
	public class ParserFWSend : Parser {
		public ParserFWSend() {}

		protected override ParserResult onInputUpdate(List<byte> input) {
			// The whole input is decoded again on every update.
			string buf = Encoding.ASCII.GetString(input.ToArray());

			if(!buf.EndsWith("\r\n"))
				return ParserResult.Parsing;
			else {
                if (buf.StartsWith("*FU_OK|"))
                {
                    return ParserResult.Completed;
                }
                else
                {
                    return ParserResult.Error;
                }
			}
		}

		protected override void onReset() {}
	}
}
