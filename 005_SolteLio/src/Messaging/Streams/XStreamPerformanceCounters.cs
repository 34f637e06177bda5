/*
 * Holds the performance counter category name and nine counter names for stream traffic and
 * connections. Create walks CounterNames and asks the provider to get or create each counter under
 * that category.
 */
using System.Collections.Generic;
using SolteLio.Annotations;
using SolteLio.Messaging.Diagnostics;

namespace SolteLio.Messaging.Streams {
    public static class XStreamPerformanceCounters {
        public const string CategoryName = "SolteLio Messaging Streams";

        public const string NumberOfBytesReadCounterName = "# of Bytes Read";

        public const string NumberOfBytesReadPerSecondCounterName = "# of Bytes Read / sec";

        public const string NumberOfBytesWrittenCounterName = "# of Bytes Written";

        public const string NumberOfBytesWrittenPerSecondCounterName = "# of Bytes Written / sec";

        public const string NumberOfConnectedStreamsCounterName = "# of Connected Streams";

        public const string NumberOfStanzasReadCounterName = "# of Stanzas Read";

        public const string NumberOfStanzasReadPerSecondCounterName = "# of Stanzas Read / sec";

        public const string NumberOfStanzasWrittenCounterName = "# of Stanzas Written";

        public const string NumberOfStanzasWrittenPerSecondCounterName = "# of Stanzas Written / sec";

        /// <summary>
        /// Each enumeration re-runs the iterator and yields all nine names in a fixed order. A new
        /// counter constant must also be yielded here, or Create will never register it.
        /// </summary>
        public static IEnumerable<string> CounterNames {
            get {
                yield return NumberOfBytesReadCounterName;
                yield return NumberOfBytesReadPerSecondCounterName;
                yield return NumberOfBytesWrittenCounterName;
                yield return NumberOfBytesWrittenPerSecondCounterName;
                yield return NumberOfConnectedStreamsCounterName;
                yield return NumberOfStanzasReadCounterName;
                yield return NumberOfStanzasReadPerSecondCounterName;
                yield return NumberOfStanzasWrittenCounterName;
                yield return NumberOfStanzasWrittenPerSecondCounterName;
            }
        }

        /// <summary>
        /// This calls GetOrCreate once per name, nine times in all, all under CategoryName. Calling
        /// it again relies on the provider returning existing counters. A null provider fails on
        /// the first iteration.
        /// </summary>
        public static void Create([NotNull] XPerformanceCounterProvider provider) {
            foreach (var counterName in CounterNames) {
                provider.GetOrCreate(CategoryName, counterName);
            }
        }
    }
}
