using System.Collections.Generic;

namespace VCPLibrary
{
    /// <summary>
    /// Preset IO lists that VCP's addPresetIO offers to put into free IO slots of a profile, and
    /// the IO event triggers that CameraEvents allows per IO.
    /// </summary>
    public class autoIOfill
    {
        public enum eTrigger
        {
            Change,
            Hysteresis,
        }

        public enum eIOlist
        {
            RYDLYS_DRIVERID,
            RYDLYS_DRIVERRFID,
            FM_CDFS,
            GEO_ZONE,
        }

        /// <summary>
        /// A struct, so callers get copies they may change.
        /// </summary>
        public struct autoIOparamSet
        {
            public int ioId;

            public autoIOparamSet(int ioId)
            {
                this.ioId = ioId;
            }
        }

        /// <summary>
        /// The IO ids behind each preset are not in this repository, so every list is empty until
        /// they are added here.
        /// </summary>
        private static readonly Dictionary<eIOlist, List<autoIOparamSet>> presets = new Dictionary<eIOlist, List<autoIOparamSet>>
        {
            { eIOlist.RYDLYS_DRIVERID, new List<autoIOparamSet>() },
            { eIOlist.RYDLYS_DRIVERRFID, new List<autoIOparamSet>() },
            { eIOlist.FM_CDFS, new List<autoIOparamSet>() },
            { eIOlist.GEO_ZONE, new List<autoIOparamSet>() },
        };

        /// <summary>
        /// Returns the shared preset list itself, or null for a value that names none.
        /// </summary>
        public static List<autoIOparamSet> getIOlist(eIOlist list)
        {
            List<autoIOparamSet> preset;
            return presets.TryGetValue(list, out preset) ? preset : null;
        }
    }
}
