/*
 * Supplies the in-process provider. GetOrCreate goes through the base class's shared per-provider
 * cache, so each category/counter/instance key gets one XInterlockedPerformanceCounter, built on
 * first request and returned on every later one. The counter keeps its value in an
 * InterlockedInt64 and forwards each operation to it.
 */
using System;
using System.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;

    partial class XPerformanceCounterProvider
    {
        /// <summary>
        /// creates always-working in-proc performance counters
        /// can differentiate by category, counter, and instance
        /// all values are interlocked and thread-safe
        /// useful for development, diagnostics, and unit tests
        /// </summary>
        private class InterlockedProvider : XPerformanceCounterProvider
        {
            public override IXPerformanceCounter GetOrCreate(String categoryName, String counterName, String instanceName)
            {
                // Keys match without regard to case, so "Cat"/"Hits"/"A" and "cat"/"hits"/"a"
                // return the same counter, which keeps the spelling of whichever call created it.
                // Under contention the factory may build a counter that is then discarded, and
                // every caller receives the one that was stored.
                var counter = GetOrAdd(categoryName, counterName, instanceName,
                    () => new XInterlockedPerformanceCounter(categoryName, counterName, instanceName));
                return counter;
            }

            private class XInterlockedPerformanceCounter : IXPerformanceCounter
            {
                private readonly InterlockedInt64 _value = new InterlockedInt64();

                public XInterlockedPerformanceCounter([NotNull] String categoryName, [NotNull] String counterName,
                    [NotNull] String instanceName)
                {
                    CategoryName = categoryName;
                    CounterName  = counterName;
                    InstanceName = instanceName;
                }

                public String CategoryName { get; }
                public String CounterName { get; }
                public String InstanceName { get; }

                public long Decrement()
                {
                    return _value.Decrement();
                }

                public long RawValue
                {
                    // Returning the InterlockedInt64 field as a long relies on that type's
                    // implicit conversion to long.
                    get => _value;
                    // Exchange stores the new value, and its return value is discarded because a
                    // property setter has nothing to return.
                    set => _value.Exchange(value);
                }

                public long Increment()
                {
                    return _value.Increment();
                }

                public long IncrementBy(long value)
                {
                    return _value.Add(value);
                }
            }
        }
    }
}
