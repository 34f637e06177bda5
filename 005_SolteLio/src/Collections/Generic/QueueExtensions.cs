/*
 * Adds every item of a sequence to a queue, in the order the sequence yields them.
 */
using System.Collections.Generic;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class QueueExtensions
    {
        public static void EnqueueRange<T>([NotNull] this Queue<T> queue, [NotNull] IEnumerable<T> values)
        {
            values.ForEach(queue.Enqueue);
        }
    }
}
