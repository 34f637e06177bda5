using System;
using System.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio.Messaging.Diagnostics
{
    partial class XPerformanceCounterProvider
    {
        /// <summary>
        /// creates performance counters that do nothing at all; use with caution
        /// </summary>
        private class NullProvider : XPerformanceCounterProvider
        {
            public override IXPerformanceCounter GetOrCreate(String categoryName, String counterName, String instanceName)
            {
                // Nothing is added to the inherited _counters dictionary, so that dictionary stays
                // empty for this provider however many counters are requested.
                return NullCounter.Instance;
            }

            private class NullCounter : IXPerformanceCounter
            {
                public static readonly NullCounter Instance = new NullCounter();

                public long Decrement()
                {
                    return 0L;
                }

                public long Increment()
                {
                    return 0L;
                }

                public long IncrementBy(long value)
                {
                    return 0L;
                }

                public String CategoryName
                {
                    get { return String.Empty; }
                }

                public String CounterName
                {
                    get { return String.Empty; }
                }

                public String InstanceName
                {
                    get { return String.Empty; }
                }

                public long RawValue
                {
                    get { return 0L; }
                    // The empty setter lets SetRawValue calls succeed, but a later read still
                    // returns 0.
                    set { }
                }
            }
        }
    }
}
