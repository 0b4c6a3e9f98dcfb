/*
 * Parses a multi-line version reply into an FMVersion. Each update feeds only the bytes not yet
 * seen to a ParserTextLine, splits each finished line at ':', and fills fields according to the
 * line's name. Parsing completes once IsValid holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Communication;

namespace FMConfiguration
{
    class ParserVersions : Parser
    {
        private ParserTextLine lineParser = new ParserTextLine();
        private int parsed = 0;
        public FMVersion Result { get; private set; } = new FMVersion();

        protected override ParserResult onInputUpdate(List<byte> input)
        {
            try
            {
                // parsed is set only after the loop, so each call resumes where the previous one
                // ended.
                foreach (var b in input.Skip(parsed))
                {
                    if (lineParser.addByte(b) == ParserResult.Completed)
                    {
                        var resultLine = Encoding.ASCII.GetString(lineParser.getInput());
                        lineParser = new ParserTextLine();
                        var pair = resultLine.Split(new char[] { ':' });
                        var name = pair[0].ToUpper();
                        // Example: "Bootloader: 0A 03" gives DeviceType 10 and BootloaderVersion
                        // 3, read as hexadecimal. A value of 00 leaves IsValid false, so parsing
                        // goes on.
                        if (name.StartsWith("BOOTLOADER"))
                        {
                            var values = pair[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            Result.DeviceType = Convert.ToByte(values[0].Trim(), 16);
                            Result.BootloaderVersion = Convert.ToByte(values[1].Trim(), 16);
                        }
                        else if (name.StartsWith("FIRMWARE"))
                        {
                            Result.FWVersion = pair[1].Trim();
                        }
                        else if (name.StartsWith("HARDWARE"))
                        {
                            Result.HWVersion = pair[1].Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A line without ':', too few bootloader tokens or a non-hex value throws, and
                // that becomes an Error result.
                return ParserResult.Error;
            }
            parsed = input.Count;

            return Result.IsValid() ? ParserResult.Completed : ParserResult.Parsing;
        }

        protected override void onReset()
        {
            lineParser = new ParserTextLine();
            parsed = 0;
            // Reset replaces Result, so a reference taken earlier keeps the old values.
            Result = new FMVersion();
        }
    }
}
