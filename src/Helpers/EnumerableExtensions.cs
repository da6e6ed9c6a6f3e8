using System;
using System.Collections.Generic;
using System.Linq;

namespace powerGateServer.SDK.Helpers
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            // The set is filled during enumeration, so only the first element per key survives,
            // and each new enumeration starts a fresh set only if DistinctBy is called again.
            return source.Where(element => seenKeys.Add(keySelector(element)));
        }
    }
}
