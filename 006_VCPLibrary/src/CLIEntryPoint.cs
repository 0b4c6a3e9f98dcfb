using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

using Communication;

namespace VCPLibrary {
    //
    // This class is a placeholder for C++/CLI Helper Methods. Cannot have private data and is static only.
    //
    public class CLIHelpers {
       /// <summary>
       /// Calls Dispose directly, so a null argument throws NullReferenceException.
       /// </summary>
       public static void DisposeDisposable(IDisposable obj) {
          obj.Dispose();
       }

       /// <summary>
       /// Copies the sequence into a new array; a lazy sequence is enumerated once here.
       /// </summary>
       public static T[] IEnumerableToArray<T>(IEnumerable<T> input) {
          return input.ToArray();
       }

       public static byte[] GetParserInput(Parser parser) {
         return parser.getInput();
       }
    }

   //Serial port that remembers the last string written to it.
   public class DebugSerialPort : SerialPort {
      public string LastSentString { get; private set; }

      /// <summary>
      /// Hides rather than overrides Write, so the text is recorded only when called through a
      /// DebugSerialPort reference.
      /// </summary>
      public new void Write(string s) {
         // Set before sending, so the text is kept even if the write throws.
         LastSentString = s;
         base.Write(s);
      }
   }
}
