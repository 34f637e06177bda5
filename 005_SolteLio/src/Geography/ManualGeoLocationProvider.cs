/*
 * Location provider whose position is set by hand. SetLocation stores a copy tagged with this
 * provider's name and raises LocationChanged immediately. A recurring task started in the
 * constructor re-raises the stored location every five minutes. Current returns the stored
 * location with its timestamp replaced by the present UTC time, so each read and each periodic
 * event looks fresh. Starting and stopping do nothing, and the provider always reports itself
 * available.
 */
using System;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    /// <summary>
    /// Manually-specified geo-location provider.
    /// Location changed events are generated every <see cref="PushLocationPeriod"/> (once every 5 minutes).
    /// </summary>
    public class ManualGeoLocationProvider : GeoLocationProvider, IControllableGeoLocationProvider
    {
        /// <summary>
        /// The coordinate overload of SetLocation uses this value for both horizontal and vertical
        /// accuracy.
        /// </summary>
        private const double DefaultAccuracy = 5.0;
        private static readonly TimeSpan PushLocationPeriod = TimeSpan.FromMinutes(5);
        /// <summary>
        /// This holds the last location set, without a fresh timestamp, and stays null until
        /// SetLocation is first called.
        /// </summary>
        private readonly InterlockedReference<GeoLocation> _currentLocation = new InterlockedReference<GeoLocation>();

        public ManualGeoLocationProvider()
        {
            Disposable.Add(RecurringTask.StartNew(RaiseLocationChanged, PushLocationPeriod));
        }

        public override GeoLocation Current
        {
            get
            {
                var currentWithoutTimestamp = _currentLocation.Value;
                if (currentWithoutTimestamp == null)
                    return null;

                var builder = new GeoLocationBuilder(currentWithoutTimestamp) { Timestamp = Time.UtcNow };
                return builder.ToLocation();
            }
        }

        public string Name => "manual";

        public bool IsAvailable => true;

        public Task StartAsync(AsyncOptions asyncOptions) => Task.CompletedTask;

        public Task StopAsync(AsyncOptions asyncOptions) => Task.CompletedTask;

        private void RaiseLocationChanged()
        {
            // Going through Current gives the periodic event a new timestamp, and nothing is
            // raised before a location has been set.
            var location = Current;
            if (location != null)
                OnLocationChanged(location);
        }

        public void SetLocation(double latitude, double longitude, int? level, string room)
        {
            var now = Time.UtcNow;
            var builder = new GeoLocationBuilder
            {
                Latitude = latitude,
                Longitude = longitude,
                Timestamp = now,
                HorizontalAccuracy = DefaultAccuracy,
                VerticalAccuracy = DefaultAccuracy,
                Level = level,
                Room = room,
                Provider = Name,
            };
            SetLocation(builder.ToLocation());
        }

        public void SetLocation([NotNull] GeoLocation location)
        {
            // Provider is overwritten with "manual" even when the caller's location names another
            // source.
            var newLocation = new GeoLocationBuilder(location) { Provider = Name }.ToLocation();
            _currentLocation.Exchange(newLocation);
            // The immediate event keeps the caller's timestamp, unlike Current, which restamps the
            // location on every read.
            OnLocationChanged(newLocation);
        }
    }
}
