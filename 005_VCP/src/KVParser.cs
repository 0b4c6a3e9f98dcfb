/*
 * Turns newline-separated text into a string dictionary, one entry per line that matches a
 * pattern. Both patterns are built once in the constructor. Each parse call picks one of them: the
 * key: value form, or a four-part comma-and-semicolon form whose second and third parts become key
 * and value. Lines that match neither are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal class KVParser
{
    private Regex regex;
    private Regex regexATT;
    private char[] separatorChars;

    public KVParser()
    {
        this.regex = new Regex(@"([^:]+):\s?(\S+)");
        this.regexATT = new Regex(@"([^:]+),([^:]+),(.+);(\S+)");
        this.separatorChars = "\n".ToCharArray();
    }

    /// <summary>
    /// Example in the default mode: "Mode: 5" gives key "Mode" and value "5", and \S+ leaves out a
    /// trailing carriage return. In the other mode, "A,VIN,1200;OK" gives key "VIN" and value
    /// "1200". A key seen twice makes Dictionary.Add throw ArgumentException.
    /// </summary>
    public Dictionary<string, string> parse(string text, bool afterTheThird)
    {
        string[] lines = null;
        Dictionary<string, string> dictionary = null;
        Match match = null;
        string key = null;
        string value = null;
        string keyATT = null;
        string valueATT = null;
        lines = text.Split(this.separatorChars);
        dictionary = new Dictionary<string, string>();
        foreach (string line in lines)
        {
            if (!afterTheThird)
            {
                match = this.regex.Match(line);
                if (match.Success)
                {
                    key = match.Groups[1].Value;
                    value = match.Groups[2].Value;
                    dictionary.Add(key, value);
                }
            }
            else
            {
                match = this.regexATT.Match(line);
                if (match.Success)
                {
                    keyATT = match.Groups[2].Value;
                    valueATT = match.Groups[3].Value;
                    dictionary.Add(keyATT, valueATT);
                }
            }
        }
        return dictionary;
    }

    public Dictionary<string, string> parse(string text)
    {
        return this.parse(text, false);
    }
}
