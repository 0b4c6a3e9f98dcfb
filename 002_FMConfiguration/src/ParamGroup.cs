/*
 * Describes sets of parameter ids. The base group is empty, ParamRange covers an inclusive span,
 * and ParamMultiRange joins several ranges. Contains tests membership, and AllIds lists the
 * members, cached after first use.
 */
using System;
using System.Linq;

namespace FMConfiguration
{
    public class ParamGroup
    {
        public virtual bool Contains(int id) { return false; }
        public virtual int[] AllIds { get { return new int[] { }; } }
    }

    public sealed class ParamRange : ParamGroup
    {
        private int[] allIds;
        private readonly int first;
        private readonly int last;

        public ParamRange(int first, int last) {
            this.first = first;
            this.last = last;
        }

        public ParamRange(int singleParam)
            : this(singleParam, singleParam) { }

        public override bool Contains(int id) {
            // Inclusive at both ends: ParamRange(10, 12) contains 10, 11 and 12. The single-id
            // constructor makes first equal last.
            return id >= first && id <= last;
        }

        public override int[] AllIds {
            get {
                if (allIds == null) {
                    // last - first + 1 is the inclusive count; if last is below first the count is
                    // negative and Enumerable.Range throws.
                    allIds = Enumerable.Range(first, last - first + 1).ToArray();
                }
                return allIds;
            }
        }
    }

    public sealed class ParamMultiRange : ParamGroup
    {
        private readonly ParamRange[] ranges;
        private int[] allIds;

        public ParamMultiRange(params ParamRange[] ranges) {
            this.ranges = ranges;
        }

        public override bool Contains(int id) {
            return ranges.Any(r => r.Contains(id));
        }

        public override int[] AllIds {
            get {
                if (allIds == null) {
                    // Ids are concatenated in range order, so overlapping ranges repeat ids.
                    allIds = ranges.SelectMany(r => r.AllIds).ToArray();
                }
                return allIds;
            }
        }
    }

    
}
