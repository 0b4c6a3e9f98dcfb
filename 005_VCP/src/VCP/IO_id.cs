using System;
using System.Collections.Generic;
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
                return new SortedSet<int>(LCVIOMap.Load().AllIOs);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
