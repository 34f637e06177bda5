using System.Collections.Generic;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Linq
{
    public static class IEnumerableCountExtensions
    {
        /// <summary>
        /// Stops reading once more than count items were seen, so a long sequence is not walked to
        /// its end.
        /// </summary>
        public static bool IsCountEqualTo<TSource>([NotNull] this IEnumerable<TSource> source, int count)
        {
            var seen = 0;
            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (++seen > count)
                        return false;
                }
            }
            return seen == count;
        }
    }
}
