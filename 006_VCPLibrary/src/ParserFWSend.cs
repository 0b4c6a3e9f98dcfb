/*
 * Parser that decodes the buffered bytes as ASCII and classifies the reply only once a CRLF
 * terminator has arrived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Communication;

namespace VCPLibrary {
   public class ParserFWSend : Parser {
      public ParserFWSend() : base() { }

      protected override ParserResult onInputUpdate(List<Byte> input) {
         ASCIIEncoding encoder = new ASCIIEncoding();
         String message = encoder.GetString(input.ToArray());

         // Without a trailing CRLF the reply may be partial, so keep waiting for more bytes.
         if (!message.EndsWith("\r\n")) {
            return ParserResult.eNone;
         }

         if (message.StartsWith("*FU_OK|")) {
            return ParserResult.eComplete;
         }

         return ParserResult.eBad;
      }

      protected override void onReset() { }
   }
}
