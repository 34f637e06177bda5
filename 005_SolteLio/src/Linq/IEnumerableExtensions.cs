using System;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Linq
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// True when the sequence has no element; only the first element is looked at.
        /// </summary>
        public static bool IsEmpty<TSource>([NotNull] this IEnumerable<TSource> source) => !source.Any();

        /// <summary>
        /// True when the sequence has at least one element and every element satisfies the predicate.
        /// </summary>
        public static bool AllNotEmpty<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, bool> predicate)
            => source.Any() && source.All(predicate);

        /// <summary>
        /// True when the sequence has fewer than <paramref name="count"/> elements; at most that many are read.
        /// </summary>
        public static bool IsCountLessThan<TSource>([NotNull] this IEnumerable<TSource> source, int count) => source.Take(count).Count() < count;

        /// <summary>
        /// True when the sequence has more than <paramref name="count"/> elements; at most one more is read.
        /// </summary>
        public static bool IsCountGreaterThan<TSource>([NotNull] this IEnumerable<TSource> source, int count) => source.Take(count + 1).Count() > count;

        public static void ForEach<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] Action<TSource> action)
        {
            foreach (var item in source)
                action(item);
        }

        /// <summary>
        /// True when both sequences hold the same distinct elements, in any order.
        /// </summary>
        public static bool SetEquals<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] IEnumerable<TSource> other)
            => new HashSet<TSource>(source).SetEquals(other);

        /// <summary>
        /// Null items are dropped and order is kept.
        /// </summary>
        public static IEnumerable<TResult> ExceptNull<TResult>([NotNull] this IEnumerable<TResult> source) => source.Where(item => item != null);

        /// <summary>
        /// The elements other than <paramref name="item"/> (by default equality), in order; like the
        /// set difference it stands for, each element comes once (the alert tag readers rely on it).
        /// </summary>
        public static IEnumerable<TSource> Except<TSource>([NotNull] this IEnumerable<TSource> source, TSource item)
            => Enumerable.Except(source, new[] { item });

        /// <summary>
        /// The elements of the list from <paramref name="index"/> on, read by index rather than by
        /// enumerating the skipped ones.
        /// </summary>
        public static IEnumerable<TSource> SkipFast<TSource>([NotNull] this IList<TSource> source, int index)
        {
            for (int i = index; i < source.Count; i++)
                yield return source[i];
        }

        /// <summary>
        /// A sequence of the one <paramref name="item"/>.
        /// </summary>
        public static IEnumerable<TSource> Yield<TSource>(this TSource item)
        {
            yield return item;
        }

        /// <summary>
        /// The least element by <paramref name="comparer"/> (the default one when null); null elements
        /// are skipped as Min skips them, and an empty sequence gives the default value instead of
        /// throwing. Of equal elements the first is kept.
        /// </summary>
        public static TSource MinOrDefault<TSource>([NotNull] this IEnumerable<TSource> source, IComparer<TSource> comparer = null)
        {
            comparer ??= Comparer<TSource>.Default;
            var found = false;
            var result = default(TSource);
            foreach (var item in source)
            {
                if (item == null)
                    continue;
                if (!found || comparer.Compare(item, result) < 0)
                    result = item;
                found = true;
            }
            return result;
        }

        /// <summary>
        /// The least value <paramref name="selector"/> gives for the elements, as
        /// <see cref="MinOrDefault{TSource}(IEnumerable{TSource}, IComparer{TSource})"/>.
        /// </summary>
        public static TResult MinOrDefault<TSource, TResult>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, TResult> selector, IComparer<TResult> comparer = null)
            => source.Select(selector).MinOrDefault(comparer);

        /// <summary>
        /// The first element of each key <paramref name="keySelector"/> gives, in order.
        /// </summary>
        public static IEnumerable<TSource> OrderedDistinct<TSource, TKey>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, TKey> keySelector)
            => source.DistinctBy(keySelector);

        /// <summary>
        /// As <see cref="OrderedDistinct{TSource, TKey}"/>, under the name the IQueryable form has.
        /// </summary>
        public static IEnumerable<TSource> Distinct<TSource, TKey>([NotNull] this IEnumerable<TSource> source, [NotNull] Func<TSource, TKey> keySelector)
            => source.OrderedDistinct(keySelector);

        /// <summary>
        /// The elements of <paramref name="source"/> followed by those of <paramref name="items"/>.
        /// </summary>
        public static IEnumerable<TSource> Append<TSource>([NotNull] this IEnumerable<TSource> source, [NotNull] IEnumerable<TSource> items)
            => source.Concat(items);
    }
}
