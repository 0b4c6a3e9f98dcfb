/*
 * Collects received bytes and decides when they form a complete packet. The base Parser appends
 * each byte and asks the subclass to judge the whole buffer so far, keeping the verdict in result
 * until reset clears both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Communication
{
    public abstract class Parser
    {
        public enum ParserResult
        {
            Parsing,
            Completed,
            Error
        };

        List<byte> input;
        public ParserResult result { get; private set; }

        public Parser()
        {
            input = new List<byte>();
            result = ParserResult.Parsing;
        }

        public ParserResult addByte(byte theByte)
        {
            input.Add(theByte);
            result = onInputUpdate(input);
            return result;
        }

        public byte[] getInput()
        {
            return input.ToArray();
        }

        public void reset()
        {
            input.Clear();
            result = ParserResult.Parsing;
            onReset();
        }

        protected abstract ParserResult onInputUpdate(List<byte> input);
        protected abstract void onReset();
    }

    public class ParserTextLine : Parser
    {
        public ParserTextLine()
        {
        }

        /// <summary>
        /// Example: bytes 'O','K','\r','\n' give Parsing three times and Completed on the fourth;
        /// bytes added after that stay in the buffer, so a reused instance needs reset first.
        /// </summary>
        protected override ParserResult onInputUpdate(List<byte> input)
        {
            var line = System.Text.ASCIIEncoding.ASCII.GetString(input.ToArray());
            if (!line.EndsWith("\r\n"))
                return ParserResult.Parsing;
            else
                return ParserResult.Completed;
        }

        protected override void onReset()
        {
        }
    }
}
