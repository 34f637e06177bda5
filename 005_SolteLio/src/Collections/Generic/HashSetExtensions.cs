/*
 * Adds or removes many items in a hash set one at a time. Duplicates and items absent from the set
 * are simply passed over, because HashSet's Add and Remove only return false.
 */
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class HashSetExtensions
    {
        public static void RemoveRange<T>([NotNull] this HashSet<T> set, [NotNull] IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                set.Remove(item);
            }
        }

        public static void AddRange<T>([NotNull] this HashSet<T> set, [NotNull] IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                set.Add(item);
            }
        }
    }
}
