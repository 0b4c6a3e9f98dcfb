/*
 * Loads the embedded params.txt, which lists the hardware supporting each parameter id, and
 * exposes it as two lazily built singletons. BaseParam holds ids below 1000 or from 5000 up;
 * ProfileParam holds ids 1000-4999 reduced modulo 1000. IsSupportedBy treats ids absent from the
 * table as supported, and ParamFilter relies on AllIds and GetSupportedIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace FMConfiguration
{
    public class ParamTable
    {
        private readonly ParamDescription[] pds;
        private static ParamTable baseParams;
        private static ParamTable profileParams;
        private ISet<int> allIds;

        private static ParamDescription[] createParamTables(string targetGroup)
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            string resourcename = "FMConfiguration.params.txt";

            List<ParamDescription> baseParam = new List<ParamDescription>();
            List<ParamDescription> profileParam = new List<ParamDescription>();


            // The resource is read in full once per group, so building both singletons reads it
            // twice.
            using (var st = new StreamReader(_assembly.GetManifestResourceStream(resourcename)))
            {
                String line;
                /** Read params.txt. Each line is in format: ID;hw[,hw]. */
                while ((line = st.ReadLine()) != null)
                {
                    String[] tokens = line.Split(new char[] { ';' });
                    int paramId;
                    // Lines whose first field is not an integer, or that have no ';', are skipped.
                    if (int.TryParse(tokens[0], out paramId) && tokens.Length >= 2)
                    {
                        // Hardware names are split on commas without trimming, so they must match
                        // the lookup string exactly.
                        String[] hws = tokens[1].Split(new char[] { ',' });
                        // Example: 2015 and 1015 both become profile id 15, while 999 and 5000
                        // stay base ids.
                        if (paramId < 1000 || paramId >= 5000)
                            baseParam.Add(new ParamDescription(paramId, FMTypeSet.Set(hws)));
                        else
                            profileParam.Add(new ParamDescription(paramId%1000, FMTypeSet.Set(hws)));
                    }
                }
            }

            if (targetGroup.Equals("B"))
            {
                // Distinct keeps the first description for each first id, so a later line for the
                // same id, such as a second profile line reducing to 15, is dropped along with its
                // hardware list.
                return baseParam.Distinct(new PDComparer()).ToArray();
            }

            if (targetGroup.Equals("P"))
            {
                return profileParam.Distinct(new PDComparer()).ToArray();
            }
            // Any other group name gives null.
            return null;
        }

        private ParamTable(params ParamDescription[] pds)
        {
            this.pds = pds;
        }

        public static ParamTable BaseParam => baseParams ?? (baseParams = new ParamTable(createParamTables("B")));
        public static ParamTable ProfileParam => profileParams ?? (profileParams = new ParamTable(createParamTables("P")));

        /// <summary>
        /// Sorted union of every id in every description, built once.
        /// </summary>
        public ISet<int> AllIds => allIds ?? (allIds = new SortedSet<int>(pds.SelectMany(pd => pd.Ids.AllIds)));
        public bool IsSupportedBy(int prmid, string hw)
        {
            var prm = pds.FirstOrDefault(p => p.Ids.Contains(prmid));
            // Uses the first description containing the id; an unknown id counts as supported.
            return prm == null || prm.SupportedBy.Contains(hw);
        }

        public IEnumerable<int> GetSupportedIds(String hw) {
            return pds.Where(pd => pd.SupportedBy.Contains(hw)).SelectMany(pd => pd.Ids.AllIds);
        }

        private class ParamDescription
        {
            public readonly ParamGroup Ids;
            public readonly FMTypeSet SupportedBy;

            public ParamDescription(ParamGroup ids, FMTypeSet supportedBy)
            {
                this.Ids = ids;
                this.SupportedBy = supportedBy;
            }

            public ParamDescription(int id, FMTypeSet supportedBy)
                : this(new ParamRange(id), supportedBy) { }

            public ParamDescription(int first, int last, FMTypeSet supportedBy)
                : this(new ParamRange(first, last), supportedBy) { }
        }

        private class PDComparer : IEqualityComparer<ParamDescription>
        {
            /// <summary>
            /// Two descriptions are equal when their groups start at the same id.
            /// </summary>
            public bool Equals(ParamDescription x, ParamDescription y) { return x.Ids.AllIds[0] == y.Ids.AllIds[0]; }
            public int GetHashCode(ParamDescription obj) { return obj.Ids.AllIds[0].GetHashCode(); }
        }

        /// <summary>
        /// Set of hardware names that support a parameter; membership is exact string matching.
        /// </summary>
        private class FMTypeSet
        {
            private ISet<String> hws;
            private FMTypeSet(ISet<String> hws)
            {
                this.hws = hws;
            }

            public static FMTypeSet Set(params String[] hws)
            {
                return new FMTypeSet(new SortedSet<String>(hws));
            }

            public bool Contains(String hw) { return hws.Contains(hw); }
        }
    }
}
