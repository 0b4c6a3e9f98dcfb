using System.Collections.Generic;

namespace VCPLibrary
{
	/// <summary>
	/// Keeps a reverse map so a key can be looked up by its value.
	/// </summary>
	public class BiDictionary<K, V> : Dictionary<K, V>
	{
		private Dictionary<V, K> backward;
		public BiDictionary()
		{
			backward = new Dictionary<V, K>();
		}
		public new void Add(K key, V value)
		{
			base.Add(key, value);
			backward.Add(value, key);
		}

		public new void Clear()
		{
			base.Clear();
			backward.Clear();
		}

		public new V this[K key]
		{
			get
			{
				return base[key];
			}

			set
			{
				base[key] = value;
				backward[value] = key;
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for an unknown value.
		/// </summary>
		public K getKeyByValue(V v)
		{
			return backward[v];
		}
	}
}
