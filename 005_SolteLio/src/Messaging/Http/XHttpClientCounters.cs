/*
 * Keeps a count per base URI in a concurrent dictionary of InterlockedInt32 values. Increment
 * creates an entry at 1 or bumps the existing one. Get returns the current count and adds a zero
 * entry if the URI is absent. Reset drops one entry or all of them.
 */
using System;
using System.Collections.Concurrent;
using SolteLio.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio.Messaging.Http
{
    using PostSharp.Patterns.Contracts;

    public class XHttpClientCounters
    {
        private readonly ConcurrentDictionary<Uri, InterlockedInt32> _counts
            = new ConcurrentDictionary<Uri, InterlockedInt32>();

        public int Get([NotNull] Uri baseUri)
        {
            var count = _counts.GetOrAdd(baseUri, _ => new InterlockedInt32());
            // The InterlockedInt32 is returned as an int through its implicit conversion, so a URI
            // never incremented reads 0.
            return count;
        }

        public void Increment([NotNull] Uri baseUri)
        {
            // A first increment stores a new counter already at 1. Later increments mutate the
            // stored object and return that same object.
            _counts.AddOrUpdate(baseUri, _ => new InterlockedInt32(1), (_, count) =>
            {
                count.Increment();
                return count;
            });
        }

        public void Reset()
        {
            _counts.Clear();
        }

        public void Reset([NotNull] Uri baseUri)
        {
            _counts.Remove(baseUri);
        }
    }
}
