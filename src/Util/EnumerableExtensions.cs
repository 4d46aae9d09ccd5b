/*
 * Pairs up consecutive elements without overlap. [1, 2, 3, 4, 5] yields (1, 2) and (3, 4), and an
 * odd last element or a one-item sequence yields no pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Petabridge.Cmd.Util
{
    static class EnumerableExtensions
    {
        public static IEnumerable<Tuple<T, T>> Grab2<T>(this IEnumerable<T> e)
        {
            using (var enumerator = e.GetEnumerator())
            {
                if (!enumerator.MoveNext()) yield break;

                var count = 1;
                var last = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    // ReSharper disable once RedundantAssignment
                    count++;
                    yield return Tuple.Create(last, enumerator.Current);
                    // Reads the next element ahead to begin the next pair, so each element is used
                    // in only one pair.
                    if (!enumerator.MoveNext()) break;
                    last = enumerator.Current;
                }
            }
        }
    }
}
