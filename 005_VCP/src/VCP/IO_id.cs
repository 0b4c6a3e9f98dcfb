using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using VCPLibrary;

namespace VCP
{
    /// <summary>
    /// Names of the I/O element ids, from the string table Form1 hands over (key "IO" + id).
    /// </summary>
    static class IO_id
    {
        public static ResourceManager RM { get; set; }

        /// <summary>
        /// The localized name of an IO id; null when the string table has none.
        /// </summary>
        public static string GetName(int id)
        {
            return RM.GetString("IO" + id);
        }

        /// <summary>
        /// The IO ids that only the LCV interface supplies: every id of VCPLibrary's LCV IO map.
        /// Null when the map cannot be read.
        /// </summary>
        public static ISet<int> getLCVOnlyIOList()
        {
            try
            {
                using (var reader = new StreamReader(typeof(LCVIOMap).Assembly.GetManifestResourceStream("VCPLibrary.LCVIOMap.txt")))
                    return new SortedSet<int>(reader.ReadToEnd().Split('\n').Select(line => line.Split(';')).Where(f => f.Length >= 3 && f[1].Trim().All(char.IsDigit))
                        .SelectMany(f => f[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).Select(int.Parse));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
