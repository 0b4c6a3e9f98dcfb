using System;
using System.Collections.Generic;

namespace VCPLibrary
{
	/// <summary>
	/// Keeps a reverse map so a key can be looked up by its value; values are unique, and a
	/// value held by another key is refused before either map changes.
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
			if (backward.ContainsKey(value))
				throw new ArgumentException("An item with the same value has already been added.", "value");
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
				K other;
				if (backward.TryGetValue(value, out other) && !Equals(other, key))
					throw new ArgumentException("An item with the same value has already been added.", "value");
				V old;
				// The key's old value no longer leads back to it.
				if (TryGetValue(key, out old))
					backward.Remove(old);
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
