/*
 * Converts between ints and big-endian byte sequences, most significant byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
	public static class BigEndian
	{
		public static int toInt(IEnumerable<byte> bytes)
		{
			int value = 0;
			foreach (byte b in bytes)
			{
				// Each byte shifts earlier ones up, so {0x01, 0x02} gives 258; bytes beyond four
				// push out the first.
				value <<= 8;
				value |= b;
			}

			return value;
		}

		public static byte[] toBytes(int value, int count)
		{
			List<byte> list = new List<byte>();

			while (count != 0)
			{
				// Bytes are collected low first and then reversed, so toBytes(258, 2) gives {0x01,
				// 0x02}.
				list.Add((byte)(value & 0xFF));
				value >>= 8;

				count--;
			}

			list.Reverse();
			return list.ToArray();
		}
	}
}
