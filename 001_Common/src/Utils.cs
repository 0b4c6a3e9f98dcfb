/*
 * Helpers for hex dumps of bytes and one-entry dictionaries.
 */
using System.Collections.Generic;

namespace Common
{
	public static class Utils
	{
		public static string ToString(IEnumerable<byte> bytes)
		{
			string s = "";

			foreach(var b in bytes)
			{
				// Each byte gives a space and two uppercase hex digits, so {0x0A, 0xFF} gives " 0A
				// FF".
				s += string.Format("{0:X}", b).PadLeft(2, '0').PadLeft(3);
			}

			return s;
		}

		public static Dictionary<K, V> SingletonDictionary<K, V>(K key, V val)
		{
			return new Dictionary<K, V>() { { key, val } };
		}
	}
}
