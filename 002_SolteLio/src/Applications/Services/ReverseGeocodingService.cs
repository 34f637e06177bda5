/*
 * Turns device locations into an address only while at least one caller holds an Enable token.
 * Location updates are filtered on the dispatcher by minimum time and distance from the last
 * accepted location. An accepted location is stored and signals a background event task. That task
 * reads the location under the lock, asks the geocoding provider for addresses and publishes the
 * first one as LastAddress. When the last token is disposed, LastAddress is cleared.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Aspects;
using PostSharp.Constraints;
using PostSharp.Extensibility;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The reverse geocoding service.
    /// </summary>
    [NotifyPropertyChanged]
    [CancelAsync]
    public class ReverseGeocodingService : Service, IReverseGeocodingService
    {
        private readonly EventTask _reverseGeocodingTask;
        private readonly ReverseGeocodingServiceSettings _settings;

        /// <summary>
        /// Number of outstanding Enable tokens, changed only inside Dispatcher.Invoke callbacks in
        /// Enable and Disable.
        /// </summary>
        private volatile int _enableCount;

        private GeoAddress _lastAddress;            //!< The last consumer address.
        private GeoLocation _lastLocation;            //!< The last consumer location.

        private bool IsEnabled => _enableCount > 0;

        [Preserve]
        public ReverseGeocodingService([NotNull]ReverseGeocodingServiceSettings settings)
        {
            _settings = settings.AsSealed();

            // ReverseGeocodeAsync is the body that OnLocationChanged triggers through Set. It
            // returns early while no location has been accepted.
            _reverseGeocodingTask = EventTask.StartNew(ReverseGeocodeAsync);

            Disposable.Add(_settings.GeoLocationProviderService.Provider.LocationChanged.Subscribe(OnLocationChanged));
        }

        protected override void OnDisposing()
        {
            using (_reverseGeocodingTask)
            { }

            base.OnDisposing();
        }

        /// <summary>
        /// Runs when an Enable token is disposed. With two enables and one dispose the count stays
        /// at 1 and the address is kept; only reaching zero clears it.
        /// </summary>
        private void Disable()
        {
            Dispatcher.Invoke(() =>
                              {
                                  if (--_enableCount == 0)
                                      LastAddress = null;
                              });
        }

        private void OnLocationChanged(GeoLocation location)
        {
            Dispatcher.Invoke(() =>
                              {
                                  if (!IsEnabled)
                                      return;

                                  // With no earlier location both checks yield null comparisons,
                                  // which are false, so the first location passes. With a
                                  // one-minute minimum, a reading 30 seconds after the last
                                  // accepted one is dropped.
                                  lock (SyncRoot.CheckLock())
                                  {
                                      // check lookup thresholds for next lookup
                                      if ((Time.UtcNow - _lastLocation?.Timestamp) < _settings.MinTimeBetweenLookups)
                                          return;

                                      // With MinDistanceBetweenLookups at 1000, a point 400 away
                                      // from the last accepted location is dropped.
                                      if (_lastLocation?.DistanceTo2D(location) < _settings.MinDistanceBetweenLookups)
                                          return;

                                      // Only accepted locations become the new reference, so slow
                                      // drift is measured against the last accepted point rather
                                      // than the latest reading.
                                      _lastLocation = location;
                                  }

                                  // Signalled after the location is stored, so the task picks up
                                  // the newest accepted value.
                                  _reverseGeocodingTask.Set();
                              });
        }

        private async Task ReverseGeocodeAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            GeoLocation location;

            // Copied under the same lock OnLocationChanged uses, so one lookup works on a single
            // consistent location even if a newer one arrives meanwhile.
            lock (SyncRoot.CheckLock())
            {
                // skip starting the lookup if there is no last lookup location
                if (_lastLocation == null)
                    return;

                location = _lastLocation;
            }

            try
            {
                // AsyncOptions.None is passed, so the task's asyncOptions do not reach the
                // provider call.
                var addresses = await _settings.GeocodingService.Provider.ReverseGeocodeAsync(location, AsyncOptions.None);

                // An empty result sets LastAddress to null.
                LastAddress = addresses.FirstOrDefault();
            }
            catch (Exception ex)
            {
                // On failure the previous address is dropped rather than kept.
                LastAddress = null;
                Tracer.For(this).With(ex).Error("Failed to reverse geocode location.");
            }
        }

        /// <inheritdoc />
        public IDisposable Enable()
        {
            // Every call gets its own disposable bound to Disable, so each enable is balanced by
            // disposing what it returned.
            return Dispatcher.Invoke(() =>
                                     {
                                         ++_enableCount;

                                         return SolteLio.Disposable.Delegate(Disable);
                                     });
        }

        /// <inheritdoc />
        public GeoAddress LastAddress
        {
            get => this.Get(ref _lastAddress);
            // The setter is private, so only the lookup and Disable change the address.
            private set => this.Set(ref _lastAddress, value);
        }
    }
}
