/*
 * Defines equality for cache keys. Two category/counter/instance tuples match when all three parts
 * are equal under ordinal case-insensitive comparison, so names that differ only in case share one
 * counter.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using SolteLio.Threading;

namespace SolteLio.Messaging.Diagnostics
{
    partial class XPerformanceCounterProvider
    {
        private partial class KeyComparer : IEqualityComparer<Tuple<String /*categoryName*/, String /*counterName*/, String /*instanceName*/>>
        {
            public static readonly KeyComparer Instance = new KeyComparer();

            public bool Equals(Tuple<String, String, String> x, Tuple<String, String, String> y)
            {
                // The reference check returns true for the same tuple and for two nulls. The two
                // checks below send a single null to false before any Item is read.
                if (x == y) return true;
                if (x == null) return false;
                if (y == null) return false;
                return StringComparer.OrdinalIgnoreCase.Equals(x.Item1, y.Item1) &&
                       StringComparer.OrdinalIgnoreCase.Equals(x.Item2, y.Item2) &&
                       StringComparer.OrdinalIgnoreCase.Equals(x.Item3, y.Item3);
            }
        }
    }
}
