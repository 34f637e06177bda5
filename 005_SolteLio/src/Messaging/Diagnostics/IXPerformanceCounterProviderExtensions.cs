/*
 * Adds a GetOrCreate overload that takes only a category and a counter name, and asks the provider
 * for that counter with an empty instance name.
 */
using System;

namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;

    public static class IXPerformanceCounterProviderExtensions
    {
        public static IXPerformanceCounter GetOrCreate([NotNull] this IXPerformanceCounterProvider provider,
            [NotNull] String categoryName, [NotNull] String counterName)
        {
            var counter = provider.GetOrCreate(categoryName, counterName, String.Empty);
            return counter;
        }
    }
}
