/*
 * Adds a SetRawValue extension method that writes the given value into a counter's RawValue
 * property.
 */
namespace SolteLio.Messaging.Diagnostics
{
    using PostSharp.Patterns.Contracts;

    public static class IXPerformanceCounterExtensions
    {
        public static void SetRawValue([NotNull] this IXPerformanceCounter counter, long value)
        {
            counter.RawValue = value;
        }
    }
}
