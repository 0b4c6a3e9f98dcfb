using System;
using System.IO;

namespace VCPLibrary
{
    /// <summary>
    /// The SIM settings of a rented unit (simrent.ini): lines "name=value", names in any case;
    /// other lines, such as [sections] or comments, are skipped.
    /// OldPIN = the PIN the SIM has now, tried first when the SIM asks for one;
    /// NewPIN = the PIN to set, also offered in the PUK dialog;
    /// Lock = 1 (or true) locks the SIM to the unit.
    /// </summary>
    public class PINConfigFile
    {
        public string OldPIN { get; private set; }
        public string NewPIN { get; private set; }
        public bool Lock { get; private set; }

        /// <summary>
        /// Returns null when the file does not exist.
        /// </summary>
        public static PINConfigFile Load(string path)
        {
            if (!File.Exists(path))
                return null;

            var config = new PINConfigFile();
            foreach (var line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string value = line.Substring(eq + 1).Trim();
                switch (line.Substring(0, eq).Trim().ToUpperInvariant())
                {
                    case "OLDPIN": config.OldPIN = value; break;
                    case "NEWPIN": config.NewPIN = value; break;
                    case "LOCK": config.Lock = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                }
            }
            return config;
        }
    }
}
