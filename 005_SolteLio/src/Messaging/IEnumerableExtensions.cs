/*
 * Detaches every fragment in a sequence, copying the sequence to an array first so that no removal
 * runs while the source is still being enumerated.
 */
namespace SolteLio.Messaging
{
    using System.Collections.Generic;
    using System.Linq;
    using PostSharp.Patterns.Contracts;

    public static class IEnumerableExtensions
    {
        public static void Remove([NotNull] this IEnumerable<XFragment> source)
        {
            foreach (var item in source.ToArray())
                item.Remove();
        }
    }
}
