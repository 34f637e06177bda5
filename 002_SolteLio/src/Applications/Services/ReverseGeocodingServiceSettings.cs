using System;
using SolteLio.Threading.Tasks;
using PostSharp.Constraints;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Settings for the reverse geocoding service.
    /// </summary>
    [NotifyPropertyChanged]
    [CancelAsync]
    public class ReverseGeocodingServiceSettings : Settings
    {
        /// <summary>
        /// Lookups must be at least this many meters apart. The default is 1000, and the constraint
        /// requires a value above zero.
        /// </summary>
        private int _minDistanceBetweenLookups = 1000; ///< The minimum distance between consumer reverse lookups in meters (default 1000).
        /// <summary>
        /// Lookups must also be at least this long apart. The default is one minute, and the
        /// constraint requires a value above zero.
        /// </summary>
        private TimeSpan _minTimeBetweenLookups = TimeSpan.FromMinutes(1);   ///< The minimum time between consumer reverse lookups (default 1 minute).

        /// <summary>
        /// Both services are required: one supplies location changes and the other turns a location
        /// into addresses.
        /// </summary>
        [Preserve]
        public ReverseGeocodingServiceSettings([NotNull]IGeoLocationProviderService geoLocationProviderService,
                                               [NotNull]IGeocodingService geocodingService)
        {
            GeoLocationProviderService = geoLocationProviderService;
            GeocodingService = geocodingService;
        }

        /// <summary>
        /// The minimum distance between consumer reverse lookups.
        /// </summary>
        [GreaterThan(0)]
        public int MinDistanceBetweenLookups
        {
            get => _minDistanceBetweenLookups;
            set => _minDistanceBetweenLookups = value;
        }

        /// <summary>
        /// The minimum time between consumer reverse lookups (default is 1 minute).
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan MinTimeBetweenLookups
        {
            get => _minTimeBetweenLookups;
            set => _minTimeBetweenLookups = value;
        }

        /// <summary>
        /// The geocodiing service used to reverse geocode a location.
        /// </summary>
        public IGeocodingService GeocodingService { get; }

        /// <summary>
        /// The service to use to obtain the next location to lookup.
        /// </summary>
        public IGeoLocationProviderService GeoLocationProviderService { get; }
    }
}
