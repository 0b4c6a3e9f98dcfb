/*
 * Lazy sequence helpers: Iterate yields start, next(start), next(next(start)) and so on forever,
 * IntRange counts up by one from start, and Enumerate pairs items with indexes counted from start.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VCPLibrary
{
    /// <summary>
    /// Some useful functions in a functional style.
    /// </summary>
    public static class Prelude
    {
        public static IEnumerable<T> Iterate<T>(T start, Func<T, T> next)
        {
            yield return start;

            while (true)
            {
                start = next(start);
                yield return start;
            }
        }

        public static IEnumerable<int> IntRange(int start)
        {
            return Iterate<int>(start, i => i + 1);
        }

        public static IEnumerable<Tuple<int, T>> Enumerate<T>(int start, IEnumerable<T> items)
        {
            // Zip stops at the shorter sequence, so the endless counter ends when the items do.
            return IntRange(start).Zip(items, (i, it) => Tuple.Create(i, it));
        }
    }
}
