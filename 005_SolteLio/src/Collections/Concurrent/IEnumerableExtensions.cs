using SolteLio.Linq;
using PostSharp.Patterns.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolteLio.Collections.Concurrent
{
    /// <summary>
    /// A set of methods which support working with the <see cref="IEnumerable{T}"/>.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Splits the sequence into partitions of the specified size.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">The sequence to be partitioned.</param>
        /// <param name="count">The maximum number of elements in each partition.</param>
        /// <returns>The partitions of the sequence; the last one may hold fewer elements.</returns>
        public static IEnumerable<IEnumerable<TSource>> Partition<TSource>(
            [NotNull] this IEnumerable<TSource> source,
            [GreaterThan(0)] int count)
        {
            // Lists are sliced by index instead of copied, so each partition is a lazy view and
            // reflects changes made to the list before it is enumerated.
            if (source is IList<TSource> list)
            {
                for (int index = 0; ; index += count)
                {
                    IEnumerable<TSource> partition = list
                        .SkipFast(index)
                        .Take(count);

                    // When the length is an exact multiple of count, the last slice is empty and
                    // enumeration stops here. Example: 6 items with count 3 give 2 partitions.
                    if (partition.IsEmpty())
                    {
                        yield break;
                    }

                    yield return partition;

                    // A short partition means the list is exhausted, which saves a further empty
                    // slice. Example: 7 items with count 3 give 3, 3 and 1.
                    if (partition.IsCountLessThan(count))
                    {
                        yield break;
                    }
                }
            }

            List<TSource> result = new List<TSource>(count);

            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var v = enumerator.Current;
                    result.Add(v);

                    if (result.Count != count)
                    {
                        continue;
                    }

                    yield return result;
                    // A fresh list is created for each chunk because the one just yielded now
                    // belongs to the caller and must not be changed.
                    result = new List<TSource>(count);
                }
            }

            // This skips an empty trailing chunk when the source is empty or its length divides
            // evenly by count.
            if (result.IsEmpty())
            {
                yield break;
            }
            
            yield return result;
        }
    }
}
