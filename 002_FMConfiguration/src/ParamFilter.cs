using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

namespace FMConfiguration
{
    /** Use this class to create filter for a specified hardware */
    public class ParamFilter
    {
        private ISet<int> unsupportedIds;
        private readonly String hw;
        private readonly ParamTable table;

        public ParamFilter(ParamTable table, String hw)
        {
            this.hw = hw;
            this.table = table;
        }

        /// <summary>
        /// The first call builds and caches the set of table ids that hw does not support. Later
        /// calls need only one set lookup.
        /// </summary>
        public bool IsSupported(int id)
        {
            if (unsupportedIds == null)
            {
                var allIds = new SortedSet<int>(table.AllIds);
                var supportedIds = new SortedSet<int>(table.GetSupportedIds(hw));
                allIds.ExceptWith(supportedIds);
                unsupportedIds = allIds;
            }
            //A param that isn't found in param table is treated as supported.
            return !unsupportedIds.Contains(id);
        }   
    }
}
