/*
 * Removes parameters the given hardware does not support. Filter keeps entries whose id passes
 * IsSupported. IsSupported routes ids 1000-4999 to the profile table as id modulo 1000 and all
 * other ids to the base table, matching the split in ParamTable.
 */
using System;
using System.Linq;

namespace FMConfiguration
{
    public interface IRawParameterFilter
    {
        RawParameterCollection Filter(RawParameterCollection src);
    }

    public class RawParamFilter : IRawParameterFilter
    {
        private readonly ParamFilter baseFilter;
        private readonly ParamFilter profileFilter;

        public String Hw { get; }
        private static RawParamFilter currentFilter = null;

        public RawParamFilter(String hw)
        {
            this.Hw = hw;
            baseFilter = new ParamFilter(ParamTable.BaseParam, hw);
            // Reading BaseParam and ProfileParam here builds the table singletons on first use.
            profileFilter = new ParamFilter(ParamTable.ProfileParam, hw);
        }

        /** Filter out unsupported params */
        public RawParameterCollection Filter(RawParameterCollection src)
        {
            return new RawParameterCollection(src.Where(p => IsSupported(p.Key)));
        }

        private bool IsSupported(int p)
        {
            ParamFilter filter;
            int prmid;
            if (IsProfileParam(p))
            {
                filter = profileFilter;
                // Example: 2015 is checked as profile id 15, while 5000 and 999 go to the base
                // filter unchanged.
                prmid = p % 1000;
            }
            else
            {
                filter = baseFilter;
                prmid = p;
            }
            return filter.IsSupported(prmid);
        }

        private bool IsProfileParam(int p)
        {
            return (p >= 1000 && p < 5000);
        }
    }
}
