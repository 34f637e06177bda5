/*
 * Declares the abstract provider and its per-instance counter cache. The cache is keyed by
 * category, counter and instance names, and its keys are compared with KeyComparer.
 */
using System;
using System.Collections.Concurrent;

namespace SolteLio.Messaging.Diagnostics
{
    public abstract partial class XPerformanceCounterProvider : IXPerformanceCounterProvider
    {
        private readonly ConcurrentDictionary<Tuple<String /*categoryName*/, String /*counterName*/, String /*instanceName*/>,
            IXPerformanceCounter> _counters =
                new ConcurrentDictionary<Tuple<String, String, String>, IXPerformanceCounter>(KeyComparer.Instance);
    }
}
