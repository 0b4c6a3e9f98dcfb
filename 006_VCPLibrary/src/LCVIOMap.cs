using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace VCPLibrary
{
    /// <summary>
    /// For each LCV make and group, the bus channels it can use and the IO ids each channel
    /// supplies. Read from the embedded VCPLibrary.LCVIOMap.txt, lines "key;channel;id,id,...",
    /// where key is the make in upper case followed by the group number (e.g. "AB3"); lines whose
    /// channel is not a number are skipped.
    /// </summary>
    public class LCVIOMap
    {
        private readonly Dictionary<string, SortedDictionary<int, int[]>> map = new Dictionary<string, SortedDictionary<int, int[]>>();

        public static LCVIOMap Load()
        {
            var result = new LCVIOMap();
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("VCPLibrary.LCVIOMap.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = line.Split(';');
                    int channel;
                    if (fields.Length < 3 || !int.TryParse(fields[1], out channel))
                        continue;
                    SortedDictionary<int, int[]> channels;
                    if (!result.map.TryGetValue(fields[0], out channels))
                        result.map[fields[0]] = channels = new SortedDictionary<int, int[]>();
                    channels[channel] = fields[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                }
            }
            return result;
        }

        /// <summary>
        /// Every IO id of every key and channel.
        /// </summary>
        public IEnumerable<int> AllIOs
        {
            get { return map.Values.SelectMany(channels => channels.Values).SelectMany(ids => ids); }
        }

        /// <summary>
        /// The channel numbers of the key in ascending order; none for an unknown key.
        /// </summary>
        public int[] GetChannelsAvailable(string key)
        {
            SortedDictionary<int, int[]> channels;
            return map.TryGetValue(key, out channels) ? channels.Keys.ToArray() : new int[0];
        }

        /// <summary>
        /// The IO ids of the channels the two ports use, each once; a channel the key lacks (such
        /// as 0, none) adds nothing.
        /// </summary>
        public IEnumerable<int> GetSupportedIOs(string key, int can1Channel, int can2Channel)
        {
            SortedDictionary<int, int[]> channels;
            if (!map.TryGetValue(key, out channels))
                return Enumerable.Empty<int>();
            return new[] { can1Channel, can2Channel }.Where(channels.ContainsKey).SelectMany(c => channels[c]).Distinct();
        }
    }
}
