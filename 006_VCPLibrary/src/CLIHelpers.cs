/*
 * Static helpers that turn disposal, conversion of an IEnumerable to an array, and reading a
 * parser's input bytes into plain method calls, each forwarding directly to the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace VCPLibrary
{
    public class CLIHelpers
    {
        public static void DisposeDisposable(IDisposable obj)
        {
            obj.Dispose();
        }

        public static T[] IEnumerableToArray<T>(IEnumerable<T> input)
        {
            return input.ToArray<T>();
        }

        public static byte[] GetParserInput(Communication.Parser parser) {
            return parser.getInput();
        }
    }
}
