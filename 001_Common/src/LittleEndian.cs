using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Common
{
	public static class LittleEndian
	{
		public static int toInt(IEnumerable<byte> bytes)
		{
			// The cast throws OverflowException if the value does not fit in an int, for example
			// with more than four bytes.
			return (int)toBigInt(bytes);
		}
		public static BigInteger toBigInt(IEnumerable<byte> bytes)
		{
			BigInteger value = 0;
			List<byte> list = new List<byte>(bytes);
			list.Reverse();

			bool first = true;

			foreach (byte b in list)
			{
				if (first)
				{
					// The most significant byte is read as signed, so the result is negative when
					// its top bit is set: bytes {0xFF} give -1, not 255.
					value = (sbyte)b;
					first = false;
				}
				else
				{
					value <<= 8;
					value |= b;
				}
			}

			return value;
		}

		public static byte[] toBytes(BigInteger value, int count)
		{
			List<byte> list = new List<byte>();

			while (count != 0)
			{
				// Lowest byte goes first; bytes beyond count are dropped, and a negative value
				// pads with 0xFF because the shift is arithmetic.
				list.Add((byte)(value & 0xFF));
				value >>= 8;

				count--;
			}

			return list.ToArray();
		}
		public static byte[] toBytes(int value, int count)
		{
			return toBytes((BigInteger)value, count);
		}
		/// <summary>
		/// Outputs an array of bytes as specified by size. This may cause bytes to be lost.
		/// </summary>
		/// <param name="value">The value to use</param>
		/// <param name="count">The size of the array to produce</param>
		/// <returns></returns>
		public static byte[] toBytes(uint value, int count)
		{
			return toBytes((BigInteger)value, count);
		}
	}
}
