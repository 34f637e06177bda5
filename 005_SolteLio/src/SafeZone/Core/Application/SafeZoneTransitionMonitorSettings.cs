/*
 * Holds what a safe-zone transition monitor needs: a cache provider, a location provider and a
 * location filter that can be replaced. The filter starts with limits that accept any accuracy, so
 * fixes are screened only by age and spacing. The Sealable attribute leaves the equality
 * attributes out of its processing.
 */
using System;
using SolteLio.Geography;
using SolteLio.Messaging.Storage;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Core.Application
{
    [Sealable(AttributeExclusions = new[]
    {
        typeof(EqualityAttribute),
        typeof(ReferenceEqualityAttribute),
    })]
    public class SafeZoneTransitionMonitorSettings : Sealable
    {
        private IGeoLocationFilter _geoLocationFilter;
        
        public SafeZoneTransitionMonitorSettings(
            [NotNull] IGeoLocationProvider geoLocationProvider,
            [NotNull] IXCacheProvider cacheProvider)
        {
            // Int32.MaxValue for both accuracy limits means accuracy rejects nothing. A first fix
            // older than five minutes is limited by age, and updates are limited by a minimum
            // spacing of 10.
            _geoLocationFilter = new GeoLocationFilter(new GeoLocationFilterSettings {
                FirstUpdateMaxAccuracyDistance = Int32.MaxValue,
                MaxAccuracyDistance = Int32.MaxValue,
                FirstUpdateMaxAge = TimeSpan.FromMinutes(5),
                MinDistanceBetweenUpdates = 10
            });
            
            CacheProvider = cacheProvider;
            GeoLocationProvider = geoLocationProvider;
        }

        public IXCacheProvider CacheProvider { get; }

        // The setter lets callers swap in another filter after construction. The attribute marks
        // null as not allowed.
        [NotNull]
        public IGeoLocationFilter GeoLocationFilter
        {
            get => _geoLocationFilter;
            set => _geoLocationFilter = value;
        }

        public IGeoLocationProvider GeoLocationProvider { get; }
    }
}
