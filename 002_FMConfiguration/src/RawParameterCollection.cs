using System;
using System.Collections.Generic;
using System.Linq;

namespace FMConfiguration
{
    /// <summary>
    /// A container to store raw parameters mapped by parameter no.
    /// </summary>
    public class RawParameterCollection : IEnumerable<KeyValuePair<int, IEnumerable<byte>>>
    {
        private Dictionary<int, IEnumerable<byte>> parameters = new Dictionary<int, IEnumerable<byte>>();

        public RawParameterCollection() { }

        public RawParameterCollection(IEnumerable<KeyValuePair<int, IEnumerable<byte>>> src)
        {
            foreach (var p in src)
                parameters[p.Key] = p.Value;
        }

        public IEnumerable<int> Ids
        {
            get
            {
                // Ids appear in the order the dictionary enumerates them, and makePackets relies
                // on the same order.
                return parameters.Keys;
            }
        }

        /// <summary>
        /// Wrapper of the indexer to handle index error.
        /// </summary>
        /// <param name="i">Index</param>
        /// <returns></returns>
        public IEnumerable<byte> this[int i]
        {
            get
            {
                try
                {
                    return parameters[i];
                }
                catch (KeyNotFoundException)
                {
                    // Raises the domain exception instead of KeyNotFoundException, so callers can
                    // see the missing id.
                    throw new ParameterNotFoundException(i);
                }
            }
            set
            {
                // Setting an id that already exists replaces its value.
                parameters[i] = value;
            }
        }

        /// <summary>
        /// Return value of a given parameter, return deflt if not set.
        /// </summary>
        /// <param name="paramId">Parameter no.</param>
        /// <param name="deflt">Default value if not set.</param>
        /// <returns>Value of the parameter.</returns>
        public IEnumerable<byte> GetValueOrDefault(int paramId, IEnumerable<byte> deflt)
        {
            // Returns deflt, which may be null, whenever the id is absent.
            if (parameters.Keys.Contains(paramId))
            {
                return parameters[paramId];
            }
            else
            {
                return deflt;
            }
        }

        public IEnumerator<KeyValuePair<int, IEnumerable<byte>>> GetEnumerator()
        {
            return parameters.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
