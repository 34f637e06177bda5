/*
 * Provides the hash half of the key comparer by mixing the three name parts with a
 * multiply-by-397-then-XOR chain.
 */
using System;

namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;
    using SolteLio.Collections.Concurrent;

    partial class XPerformanceCounterProvider
    {
        partial class KeyComparer
        {
            public int GetHashCode(
                [NotNull] Tuple<String /*categoryName*/, String /*counterName*/, String /*instanceName*/> obj)
            {
                // Multiplying by 397 overflows int for most inputs. Unchecked lets it wrap instead
                // of throwing when the build has overflow checking turned on.
                unchecked
                {
                    var hash = obj.Item1.GetHashCodeOrdinal();
                    hash = (hash * 397) ^ obj.Item2.GetHashCodeOrdinal();
                    hash = (hash * 397) ^ obj.Item3.GetHashCodeOrdinal();
                    return hash;
                }
            }
        }
    }
}
