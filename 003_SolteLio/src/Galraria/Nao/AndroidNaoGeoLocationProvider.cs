/*
 * Adapts a NAO location manager into a NaoGeoLocationProvider. Each Location pushed on the
 * manager's LocationChanged stream is turned into a GeoLocation tagged "NAO", with a floor level
 * taken from its extras when present. The result is cached as Current and passed to the
 * GeoLocation overload of OnLocationChanged. Start, stop and power-mode calls go straight to the
 * manager, and the subscription is kept in the inherited Disposable.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Locations;
using Android.OS;
using SolteLio.Geography;
using SolteLio.Locations;
using SolteLio.Threading.Tasks;

namespace SolteLio.Galraria.Nao
{
    /// <summary>
    /// Provides access to Android NAO location.
    /// </summary>
    public class AndroidNaoGeoLocationProvider : NaoGeoLocationProvider
    {
        private readonly NaoLocationManager _locationManager;
        private GeoLocation? _current;

        /// <summary>
        /// Returns null for a null reading; otherwise copies the platform fields into a builder so
        /// the floor level can be added.
        /// </summary>
        private static GeoLocation? CreateGeoLocation(Location? location)
        {
            if (location is null)
            {
                return null;
            }
            
            var baseline = location.ToGeoLocation(
                "NAO");

            // Extras may be null or lack the floor key; both cases leave Level null rather than
            // reading a default of 0 from GetInt.
            var geoLocationBuilder = new GeoLocationBuilder(
                baseline)
            {
                Level = location.Extras?.ContainsKey("CA_EXTRAS_FLOOR_LEVEL") == true ? location.Extras!.GetInt("CA_EXTRAS_FLOOR_LEVEL") : (int?)null
            };

            return geoLocationBuilder.ToLocation();
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidNaoGeoLocationProvider"/> class.
        /// </summary>
        public AndroidNaoGeoLocationProvider([NotNull] AndroidNaoLocationManager locationManager)
        {
            _locationManager = locationManager;
            // Readings arrive from this point on, so Current stays null until the first non-null
            // one.
            Disposable.Add(locationManager.LocationChanged.Subscribe(OnLocationChanged));
        }

        /// <inheritdoc />
        public override GeoLocation? Current => _current;

        private void OnLocationChanged(Location? e)
        {
            var location = CreateGeoLocation(e);
            // Null readings are dropped, so Current keeps the last good fix instead of being
            // cleared.
            if (location == null)
            {
                return;
            }

            _current = location;
            OnLocationChanged(location);
        }

        /// <inheritdoc />
        public override bool IsAvailable => true;

        /// <inheritdoc />
        public override Task StartAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.StartAsync(asyncOptions);
        }

        /// <inheritdoc />
        public override Task StopAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.StopAsync(asyncOptions);
        }

        /// <inheritdoc />
        public override Task SetHighPowerModeAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.SetHighPowerModeAsync(asyncOptions);
        }

        /// <inheritdoc />
        public override Task SetLowPowerModeAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.SetLowPowerModeAsync(asyncOptions);
        }
    }
}
