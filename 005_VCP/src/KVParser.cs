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
        string str;
        this.regex = new Regex(@"([^:]+):\s?(\S+)");
        this.regexATT = new Regex(@"([^:]+),([^:]+),(.+);(\S+)");
        this.separatorChars = (str = "\n").ToCharArray();
    }

    /// <summary>
    /// The default mode takes "key: value" lines. With afterTheThird set, it takes "a,KEY,VALUE;b"
    /// lines and keeps groups 2 and 3.
    /// </summary>
    public Dictionary<string, string> parse(string text, bool afterTheThird)
    {
        string[] strArray = null;
        Dictionary<string, string> dictionary = null;
        Match match = null;
        string key = null;
        string str4 = null;
        string str5 = null;
        string str6 = null;
        // Only '\n' splits lines, so any trailing '\r' stays in the captured text.
        strArray = text.Split(this.separatorChars);
        dictionary = new Dictionary<string, string>();
        foreach (string str7 in strArray)
        {
            if (!afterTheThird)
            {
                match = this.regex.Match(str7);
                if (match.Success)
                {
                    key = match.Groups[1].Value;
                    str4 = match.Groups[2].Value;
                    // A repeated key makes Add throw ArgumentException. Lines that don't match are
                    // ignored.
                    dictionary.Add(key, str4);
                }
            }
            else
            {
                match = this.regexATT.Match(str7);
                if (match.Success)
                {
                    str5 = match.Groups[2].Value;
                    str6 = match.Groups[3].Value;
                    dictionary.Add(str5, str6);
                }
            }
        }
        return dictionary;
    }

    /// <summary>
    /// Uses the "key: value" format.
    /// </summary>
    public Dictionary<string, string> parse(string text)
    {
        Dictionary<string, string> dictionary = null;
        dictionary = new Dictionary<string, string>();
        return this.parse(text, false);
    }
}
