/*
 * Sends each update to several counters from one provider. These are a global counter under
 * instance name "*", an optional counter for a named instance and, in the overloads taking an
 * XServerId whose IsBareServer is true, a counter named by that server id. The global and instance
 * counters are resolved once in the constructor. The server counter is looked up on every call,
 * and the provider's cache returns the same object each time.
 */
using System;
using System.Collections.Concurrent;
using SolteLio.Threading;

namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;

    public class XPerformanceCounterSet
    {
        private readonly String                 _categoryName;
        private readonly String                 _counterName;
        private readonly IXPerformanceCounter   _globalCounter;
        private readonly IXPerformanceCounter _instanceCounter;
        private readonly XPerformanceCounterProvider _provider;

        /// <summary>
        /// Passing an empty instance name means this set updates only the global counter.
        /// </summary>
        public XPerformanceCounterSet([NotNull] XPerformanceCounterProvider provider, [NotNull] String categoryName, [NotNull] String counterName) : this(provider,
            categoryName, counterName, String.Empty)
        {
        }

        public XPerformanceCounterSet([NotNull] XPerformanceCounterProvider provider, [NotNull] String categoryName, [NotNull] String counterName,
            [NotNull] String instanceName)
        {
            _provider = provider;

            _categoryName = categoryName;
            _counterName = counterName;

            _globalCounter = provider.GetOrCreate(categoryName, counterName, "*");
            // A null or empty instance name leaves _instanceCounter null, and the null-conditional
            // calls in every method then skip it.
            if (!String.IsNullOrEmpty(instanceName))
                _instanceCounter = provider.GetOrCreate(categoryName, counterName, instanceName);
        }

        public void Decrement()
        {
            _globalCounter.Decrement();
            _instanceCounter?.Decrement();
        }

        public void Decrement(XServerId serviceId)
        {
            _globalCounter.Decrement();
            _instanceCounter?.Decrement();
            // A null serviceId yields null here, which is not true, so only the global and
            // instance counters change. For example, with instance "a" and a bare server id, one
            // call changes three counters by one each.
            if (serviceId?.IsBareServer == true)
                _provider.GetOrCreate(_categoryName, _counterName, serviceId).Decrement();
        }

        public void Increment()
        {
            _globalCounter.Increment();
            _instanceCounter?.Increment();
        }

        public void Increment(XServerId serviceId)
        {
            _globalCounter.Increment();
            _instanceCounter?.Increment();
            if (serviceId?.IsBareServer == true)
                _provider.GetOrCreate(_categoryName, _counterName, serviceId).Increment();
        }

        public void IncrementBy(long value)
        {
            _globalCounter.IncrementBy(value);
            _instanceCounter?.IncrementBy(value);
        }

        public void IncrementBy(long value, XServerId serviceId)
        {
            _globalCounter.IncrementBy(value);
            _instanceCounter?.IncrementBy(value);
            if (serviceId?.IsBareServer == true)
                _provider.GetOrCreate(_categoryName, _counterName, serviceId).IncrementBy(value);
        }

        public void SetRawValue(long value)
        {
            // The same raw value is written to every targeted counter. The counters therefore read
            // alike afterwards, whatever each held before.
            _globalCounter.SetRawValue(value);
            _instanceCounter?.SetRawValue(value);
        }

        public void SetRawValue(long value, XServerId serviceId)
        {
            _globalCounter.SetRawValue(value);
            _instanceCounter?.SetRawValue(value);
            if (serviceId?.IsBareServer == true)
                _provider.GetOrCreate(_categoryName, _counterName, serviceId).SetRawValue(value);
        }
    }
}
