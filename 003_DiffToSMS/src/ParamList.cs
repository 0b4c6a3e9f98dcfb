using System.Collections.Generic;
using System.Linq;

namespace DiffToSMS
{
    /// <summary>
    /// The parameter list: which ids can be sent by SMS and how. One entry per line, "ID;KIND" or
    /// "FIRST-LAST;KIND" for a range of ids; blank lines and lines starting with '#' are skipped, and a
    /// later line for an id replaces an earlier one. KIND is one of ValueKinds, telling how the value
    /// is written, or one of RestrictedKinds, for ids that can not be set by SMS. Ids not listed
    /// can not be converted. Any other line throws.
    /// </summary>
    class ParamList
    {
        /// <summary>
        /// num: a little-endian unsigned integer of 1 to 8 bytes, written in decimal;
        /// hex: the value bytes written as hexadecimal digits.
        /// </summary>
        public static readonly string[] ValueKinds = { "num", "hex" };

        /// <summary>
        /// Timetable, configuration password, SMS password, wireless PIN and password, SMS
        /// configuration enable, geozone points and LCV type.
        /// </summary>
        public static readonly string[] RestrictedKinds =
            { "timetable", "configpassword", "smspassword", "wireless", "smsconfig", "geozone", "lcvtype" };

        Dictionary<int, string> kinds = new Dictionary<int, string>();

        public ParamList(string[] lines)
        {
            foreach (var line in lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var fields = line.Split(';');
                var ids = fields[0].Split('-').Select(int.Parse).ToArray();
                if (fields.Length != 2 || ids.Length > 2 || ids.Last() < ids[0]
                    || !ValueKinds.Concat(RestrictedKinds).Contains(fields[1]))
                    throw new InvalidFormatException();

                for (int id = ids[0]; id <= ids.Last(); id++)
                    kinds[id] = fields[1];
            }
        }

        /// <summary>
        /// The kind listed for the id, or null when the id is not listed.
        /// </summary>
        public string Kind(int id)
        {
            string kind;
            return kinds.TryGetValue(id, out kind) ? kind : null;
        }
    }
}
