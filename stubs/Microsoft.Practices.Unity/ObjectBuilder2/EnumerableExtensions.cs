// Stand-in for Unity 2 (Microsoft.Practices.ObjectBuilder2, in the Unity assembly): the sequence
// helper the callers use.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.ObjectBuilder2
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs <paramref name="action"/> on each item, in order.</summary>
        public static void ForEach<TItem>(this IEnumerable<TItem> sequence, Action<TItem> action)
        {
            foreach (var item in sequence)
            {
                action(item);
            }
        }
    }
}
