/*
 * Subscribes to the manager's location events, turns each into a geo location and keeps the last
 * valid one as Current before raising it. Starting and stopping pass straight to the manager.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;

namespace SolteLio.Gozio.Opus
{
    /// <summary>
    /// Provides the positions of an <see cref="AndroidGozioLocationManager"/> as geo locations.
    /// </summary>
    public class AndroidGozioGeoLocationProvider : GozioGeoLocationProvider
    {
        private readonly AndroidGozioLocationManager _locationManager;
        /// <summary>
        /// Volatile so a read on another thread sees the latest write; null until the first valid
        /// report.
        /// </summary>
        private volatile GeoLocation _current;

        public AndroidGozioGeoLocationProvider([NotNull] AndroidGozioLocationManager locationManager)
        {
            _locationManager = locationManager;
            Disposable.Add(locationManager.OnLocationChanged.Subscribe(OnLocationChanged));
        }

        public override GeoLocation Current => _current;

        /// <summary>
        /// Always true, whatever state the manager is in.
        /// </summary>
        public override bool IsAvailable => true;

        private void OnLocationChanged(GozioLocationEvent e)
        {
            var location = CreateGeoLocation(e.Location, e.Context);
            // Reports without a valid core fix are dropped, so Current keeps the last position.
            if (location == null)
            {
                return;
            }

            _current = location;
            // Raised after Current is set, so handlers that read Current see the new position.
            OnLocationChanged(location);
        }

        public override Task StartAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.StartAsync(asyncOptions);
        }

        public override Task StopAsync(AsyncOptions asyncOptions)
        {
            return _locationManager.StopAsync(asyncOptions);
        }
    }
}
