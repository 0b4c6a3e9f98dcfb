using System;
using System.IO;

namespace VCPLibrary
{
    /// <summary>
    /// Record of the PINs set on rented SIMs: pinlog.csv in the working folder (beside simrent.ini),
    /// one line "ICCID;IMEI;PIN" per PIN the SIM accepted, the latest last.
    /// </summary>
    public static class PINLog
    {
        private const string FileName = "pinlog.csv";

        /// <summary>
        /// Copies the log to pinlog.csv.bak before a PIN change, so a damaged write loses nothing.
        /// </summary>
        public static void Backup()
        {
            if (File.Exists(FileName))
                File.Copy(FileName, FileName + ".bak", true);
        }

        public static void Log(string iccid, string imei, string pin)
        {
            File.AppendAllText(FileName, iccid + ";" + imei + ";" + pin + Environment.NewLine);
        }
    }
}
