/*
 * Holds the dependencies a safe-zone check-in agent is configured with. The transition monitor,
 * geolocation provider and check-in client are fixed at construction, and the geolocation filter
 * can be replaced at any time.
 */
using SolteLio.Geography;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.CheckIns.Service;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.CheckIns.Application
{
    public class SafeZoneCheckInAgentSettings : Settings
    {
        /// <summary>
        /// Starts as GeoLocationFilter.Default, so a caller who never sets the property still gets
        /// a filter; unlike the three constructor dependencies, it can be swapped after
        /// construction.
        /// </summary>
        private IGeoLocationFilter _geoLocationFilter = SolteLio.Geography.GeoLocationFilter.Default;
        
        public SafeZoneCheckInAgentSettings(
            [NotNull] ISafeZoneTransitionMonitor transitionMonitor, 
            [NotNull] IGeoLocationProvider geoLocationProvider, 
            [NotNull] ISafeZoneCheckInClient client)
        {
            TransitionMonitor = transitionMonitor;
            GeoLocationProvider = geoLocationProvider;
            Client = client;
        }

        public ISafeZoneCheckInClient Client { get; }

        [NotNull]
        public IGeoLocationFilter GeoLocationFilter
        {
            get { return _geoLocationFilter; }
            set { _geoLocationFilter = value; }
        }

        public IGeoLocationProvider GeoLocationProvider { get; }
        
        public ISafeZoneTransitionMonitor TransitionMonitor { get; }
    }
}
