using System;
using System.Collections.Generic;
using System.Linq;

namespace DiffToSMS
{
    /// <summary>
    /// Writes parameters as SMS texts "PASSWORD setparam ID:VALUE;ID:VALUE..." of at most 160
    /// characters, with values written as the parameter list says.
    /// </summary>
    class SMSConfig
    {
        const int MaxLength = 160;

        ParamList paramList;
        string header;

        public SMSConfig(ParamList paramList, string smsPassword)
        {
            this.paramList = paramList;
            header = smsPassword + " setparam ";
        }

        /// <summary>
        /// Ids of a restricted kind go to restrictedIds. Ids that are not listed, whose value does
        /// not fit their kind, whose ParamClusterGen group is incomplete, or whose group does not fit
        /// in one SMS go to unsupportedIds. The rest are packed in id order, each group whole in one SMS.
        /// </summary>
        public IEnumerable<string> MakeSMS(List<Parameter> parameters, List<int> unsupportedIds, List<int> restrictedIds)
        {
            var clusterGen = new ParamClusterGen();
            var clustered = new List<int>();
            var items = new List<List<Parameter>>();
            foreach (var p in parameters)
            {
                if (ParamList.RestrictedKinds.Contains(paramList.Kind(p.Id)))
                    restrictedIds.Add(p.Id);
                else if (valueText(p) == null)
                    unsupportedIds.Add(p.Id);
                else if (clusterGen.AddParameter(p))
                    clustered.Add(p.Id);
                else
                    items.Add(new List<Parameter> { p });
            }
            var clusters = clusterGen.GetClusters();
            var inClusters = new HashSet<int>(clusters.SelectMany(c => c).Select(p => p.Id));
            unsupportedIds.AddRange(clustered.Where(id => !inClusters.Contains(id)));
            items.AddRange(clusters);

            var texts = new List<string>();
            string body = "";
            foreach (var item in items.OrderBy(i => i[0].Id))
            {
                string part = string.Join(";", item.Select(p => p.Id + ":" + valueText(p)));
                if (header.Length + part.Length > MaxLength)
                {
                    unsupportedIds.AddRange(item.Select(p => p.Id));
                    continue;
                }
                if (body.Length > 0 && header.Length + body.Length + 1 + part.Length > MaxLength)
                {
                    texts.Add(header + body);
                    body = "";
                }
                body = body.Length > 0 ? body + ";" + part : part;
            }
            if (body.Length > 0)
                texts.Add(header + body);
            return texts;
        }

        /// <summary>
        /// The value as SMS text, or null when the id is not listed with a value kind or the value
        /// does not fit it.
        /// </summary>
        private string valueText(Parameter p)
        {
            switch (paramList.Kind(p.Id))
            {
                case "num":
                    if (p.Content.Length < 1 || p.Content.Length > 8)
                        return null;
                    return p.Content.Reverse().Aggregate(0UL, (n, b) => n << 8 | b).ToString();
                case "hex":
                    return BitConverter.ToString(p.Content).Replace("-", "");
                default:
                    return null;
            }
        }
    }
}
