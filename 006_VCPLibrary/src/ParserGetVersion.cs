/*
 * Parser whose input check never reports completion: it keeps waiting, and rejects the reply once
 * more than 250 bytes arrive.
 */
using System;
using System.Collections.Generic;

using Communication;

namespace VCPLibrary {
   public class ParserGetVersion : Parser {
      protected override ParserResult onInputUpdate(List<Byte> input) {
         if (input.Count > 250) {
            return ParserResult.eBad;
         }

         return ParserResult.eNone;
      }

      protected override void onReset() { }
   }
}
