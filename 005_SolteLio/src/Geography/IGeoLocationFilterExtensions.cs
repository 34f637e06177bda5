/*
 * Adds fluent helpers to IGeoLocationFilter: a boolean accept test over Filter's flag result, and
 * wrappers that make a filter sticky or add tracing under a context label.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public static class IGeoLocationFilterExtensions
    {
        public static bool Accept([NotNull] this IGeoLocationFilter filter, GeoLocation oldLocation, GeoLocation newLocation)
        {
            // Accept is read as a flag, so results that combine it with other flags also pass.
            return filter.Filter(oldLocation, newLocation).HasFlag(GeoLocationFilterResult.Accept);
        }

        public static StickyGeoLocationFilter AsSticky([NotNull] this IGeoLocationFilter filter)
        {
            // A filter that is already sticky is returned as is, so repeated calls do not nest
            // wrappers.
            return filter as StickyGeoLocationFilter ?? new StickyGeoLocationFilter(filter);
        }

        public static IGeoLocationFilter WithTracing([NotNull] this IGeoLocationFilter filter, [NotEmpty] String context)
        {
            return new TracingGeoLocationFilter(filter, context);
        }
    }
}
