/*
 * Collects diff parameters whose ids belong to fixed id groups and returns only the groups whose
 * every member is present. A static table, built once, holds five-id groups for each profile and
 * slot, plus two-id groups that pair an id with one in a separate range. AddParameter stores
 * content by id, and GetClusters rebuilds each complete group as Parameter objects in table order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DiffToSMS
{
    class ParamClusterGen
    {
        /// <summary>
        /// Pairs id i of one range with id i of another; (780, 21000, 120) gives {780, 21000}
        /// through {899, 21119}.
        /// </summary>
        private static IEnumerable<int[]> makeAuthClusters(int authStart, int maskStart, int length)
        {
            return Enumerable.Range(0, length)
                             .Select(i => new[]{authStart + i, maskStart + i});
        }

        /// <summary>
        /// Holds 4 profiles × 2 base sets × 40 slots = 320 five-id groups, followed by 120 + 70 +
        /// 60 + 250 + 250 = 750 pairs.
        /// </summary>
        static int[][] clusterIds;

        /// <summary>
        /// For profile p in 1..4 and slot s in 0..39, each base set gives ids p*1000+s+base. For
        /// example, p=1, s=0 gives 1360, 1200, 1240, 1280, 1320.
        /// </summary>
        static ParamClusterGen()
        {
            var profiles = Enumerable.Range(1, 4);
            var slots = Enumerable.Range(0, 40);
            var ioIds = new int[][]
                    { 
                        new[]{360, 200, 240, 280, 320},
                        new[]{780, 620, 660, 700, 740},
                    };
            clusterIds =
            (
                from p  in profiles
                from ids in ioIds
                from s  in slots
                select ids.Select(id => p * 1000 + s + id).ToArray()
 
            ).Concat(makeAuthClusters(780, 21000, 120))
             .Concat(makeAuthClusters(330, 21120, 70))
             .Concat(makeAuthClusters(440, 21190, 60))
             .Concat(makeAuthClusters(20500, 21250, 250))
             .Concat(makeAuthClusters(20750, 21500, 250))
             .ToArray()
             ;
        }

        Dictionary<int, List<Parameter>> clusters = new Dictionary<int, List<Parameter>>();
        Dictionary<int, byte[]> clusterParams = new Dictionary<int, byte[]>();

        public bool AddParameter(Parameter prm)
        {
            // Checks against every id in the table; a repeated id overwrites the content stored
            // earlier.
            if (clusterIds.SelectMany(id => id).Contains(prm.Id))
            {
                clusterParams[prm.Id] = prm.Content;
                return true;
            }
            return false;
        }

        List<Parameter> getCluster(int[] ids)
        {
            var cluster = ids.Select(id => { byte[] b; clusterParams.TryGetValue(id, out b); return b; });

            // One missing id drops the whole group, so partial groups are never returned.
            if (cluster.Any(bs => bs == null))
                return null;
            
            // Ids and contents keep the order of the table entry.
            return ids.Zip(cluster, (id, bs) => new Parameter(id, bs)).ToList();
        }
        public List<List<Parameter>> GetClusters()
        {
           return 
           (   from vals in clusterIds.Select(getCluster)
               where vals != null
               select vals).ToList();
        }
    }
}
