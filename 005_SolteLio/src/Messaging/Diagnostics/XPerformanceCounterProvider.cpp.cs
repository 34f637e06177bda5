/*
 * Creates the two built-in providers once in the static constructor. It exposes a settable
 * process-wide Default that falls back to Interlocked, and gives subclasses GetOrAdd, which caches
 * one counter per key in each provider's own dictionary.
 */
using System;
using System.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;

    partial class XPerformanceCounterProvider
    {
        public static readonly XPerformanceCounterProvider Interlocked;
        public static readonly XPerformanceCounterProvider Null;
        private static XPerformanceCounterProvider _default;

        static XPerformanceCounterProvider()
        {
            Interlocked = new InterlockedProvider();
            Null              = new NullProvider();
        }

        /// <summary>
        /// Gets and sets the default <see cref="XPerformanceCounterProvider"/> for services to use if not
        /// explicitly provided one. The default value if not set is <see cref="Interlocked"/>.
        /// </summary>
        [NotNull]
        public static XPerformanceCounterProvider Default
        {
            // Until Default is first assigned, _default is null and the getter yields the
            // Interlocked provider.
            get => _default ?? Interlocked;
            set
            {
                _default = value;
            }
        }

        public abstract IXPerformanceCounter GetOrCreate([NotNull] String categoryName, [NotNull] String counterName,
            [NotNull] String instanceName);

        protected IXPerformanceCounter GetOrAdd([NotNull] String categoryName, [NotNull] String counterName,
            [NotNull] String instanceName, [NotNull] Func<IXPerformanceCounter> counterFunction)
        {
            // A new tuple is built on every call. Lookups still hit the existing entry because the
            // dictionary compares keys with KeyComparer rather than by reference. The factory
            // ignores the key and runs the caller's closure.
            var counter = _counters.GetOrAdd(Tuple.Create(categoryName, counterName, instanceName),
                _ => counterFunction());
            return counter;
        }
    }
}
