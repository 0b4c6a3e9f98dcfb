/*
 * Parses a zero-terminated byte string of readings and writes them into a volt_info_str through a
 * pointer. Each newline-separated line of the form part,name,value;status yields a name and an
 * integer value, and the name ERROR is skipped. Recognised names are then stored as 32-bit ints at
 * fixed byte offsets of the structure. Names that are absent leave their fields untouched.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal class VoltageParser
{
    private Regex regex;
    private char[] separatorChars;

    public VoltageParser()
    {
        this.separatorChars = "\n".ToCharArray();
        this.regex = new Regex(@"([^:]+),([^:]+),(.+);(\S+)");
    }

    public unsafe void parse(volt_info_str* voltages, byte* text)
    {
        string input = null;
        string[] lines = null;
        Dictionary<string, int> dictionary = null;
        Match match = null;
        string key = null;
        string value = null;
        // The string is built from the bytes up to the first zero byte, so the buffer must be
        // zero-terminated.
        input = new string((sbyte*)text);
        lines = input.Split(this.separatorChars);
        dictionary = new Dictionary<string, int>();
        foreach (string line in lines)
        {
            match = this.regex.Match(line);
            if (match.Success)
            {
                key = match.Groups[2].Value;
                value = match.Groups[3].Value;
                if (!key.Equals("ERROR"))
                {
                    // Convert.ToInt32 throws for non-numeric values, and a repeated name makes Add
                    // throw. Either way one bad line aborts the whole parse before any field is
                    // written.
                    dictionary.Add(key, Convert.ToInt32(value));
                }
            }
        }
        // Example: the line "X,BAT,3700;OK" stores 3700 in the int at byte offset 12, and "VIN"
        // goes to offset 0. "4V3" is written twice, to offsets 28 and 0x30.
        if (dictionary.ContainsKey("1"))
        {
            *((int*) ((byte*) voltages + 4)) = dictionary["1"];
        }
        if (dictionary.ContainsKey("2"))
        {
            *((int*) ((byte*) voltages + 8)) = dictionary["2"];
        }
        if (dictionary.ContainsKey("BAT"))
        {
            *((int*) ((byte*) voltages + 12)) = dictionary["BAT"];
        }
        if (dictionary.ContainsKey("VIN"))
        {
            *((int*) voltages) = dictionary["VIN"];
        }
        if (dictionary.ContainsKey("STAB"))
        {
            *((int*) ((byte*) voltages + 20)) = dictionary["STAB"];
        }
        if (dictionary.ContainsKey("1W"))
        {
            *((int*) ((byte*) voltages + 24)) = dictionary["1W"];
        }
        if (dictionary.ContainsKey("4V3"))
        {
            *((int*) ((byte*) voltages + 28)) = dictionary["4V3"];
        }
        if (dictionary.ContainsKey("AUDIO"))
        {
            *((int*) ((byte*) voltages + 36)) = dictionary["AUDIO"];
        }
        if (dictionary.ContainsKey("VIN5"))
        {
            *((int*) ((byte*) voltages + 0x2c)) = dictionary["VIN5"];
        }
        if (dictionary.ContainsKey("GPS"))
        {
            *((int*) ((byte*) voltages + 40)) = dictionary["GPS"];
        }
        if (dictionary.ContainsKey("4V3"))
        {
            *((int*) ((byte*) voltages + 0x30)) = dictionary["4V3"];
        }
        if (dictionary.ContainsKey("CHARGE"))
        {
            *((int*) ((byte*) voltages + 0x34)) = dictionary["CHARGE"];
        }
    }
}
