/*
 * Turns Meridian indoor location updates into GeoLocation values. The constructor feeds each
 * update from the location manager into a QueueTask whose handler, ProcessOnLocationAsync, finds
 * the map's MapInfo in a cache or fetches it once through MapInfoEx. The handler then converts the
 * map point to latitude and longitude, stores the result as Current and raises the base
 * OnLocationChanged. Start and stop are forwarded to the manager, and disposal ends the
 * subscription and the queue.
 */
using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Collections.Concurrent;

using Android.Graphics;

using Selnora.Meridian.Location;
using Selnora.Meridian.Maps;

using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;

using Java.Util;

namespace SolteLio.Selnora.Meridian
{
    public class AndroidMeridianGeoLocationProvider : MeridianGeoLocationProvider
    {
        private readonly IMeridianLocationManager _locationManager;
        /// <summary>
        /// Map metadata keyed by map id; entries are added on first use and never removed here.
        /// </summary>
        private readonly ConcurrentDictionary<string, MapInfo> _maps = new();
        private readonly QueueTask<MeridianLocation> _queueTask;
        private readonly string _token;

        /// <summary>
        /// Volatile, so Current read from another thread sees the latest location written by the
        /// queue handler.
        /// </summary>
        private volatile GeoLocation _current;

        private static GeoLocation CreateGeoLocation(MapInfo mapInfo, MeridianLocation location)
        {
            var position = location.Point;
            var timeStamp = location.Timestamp;

            // The (int) casts drop the fraction of the map point, so 10.7 becomes 10.
            var mapCoords = mapInfo.MapPointLatLong((int)position.X, (int)position.Y);

            // Timestamp counts milliseconds from the Unix reference date before TimeSource adjusts
            // it. Both accuracies are clamped to at least 1, so 0.4 becomes 1 while 3.2 stays.
            var geo = new GeoLocationBuilder
            {
                Timestamp = TimeSource.AdjustSystemTime(UnixTimestamp.ReferenceDateTime.AddMilliseconds(timeStamp.Time)),
                Latitude = mapCoords.X,
                Longitude = mapCoords.Y,
                Level = mapInfo.Level,
                HorizontalAccuracy = location.Accuracy < 1
                    ? 1
                    : location.Accuracy,
                VerticalAccuracy = location.Accuracy < 1
                    ? 1
                    : location.Accuracy,
                Provider = "meridian"
            };

            return geo.ToLocation();
        }

        #region Constructora

        public AndroidMeridianGeoLocationProvider([NotNull] AndroidMeridianLocationManager locationManager, [NotEmpty] string token)
        {
            _locationManager = locationManager;
            _token = token;

            _queueTask = QueueTask.StartNew<MeridianLocation>(ProcessOnLocationAsync);

            // Added to Disposable, so disposing the provider also ends the subscription.
            Disposable.Add(locationManager.OnLocationChanged.Subscribe(_queueTask.Enqueue));
        }

        #endregion Constructora

        #region Disposable

        /// <summary>When overridden in a derived class, this method releases unmanaged and optionally managed resources.</summary>
        protected override void OnDisposing()
        {
            using (_queueTask)
            {
            }

            base.OnDisposing();
        }

        #endregion Disposable

        #region IGeoLocationProvider

        public override GeoLocation Current => _current;

        private void OnLocationChanged(MapInfo mapInfo, MeridianLocation location)
        {
            var geo = CreateGeoLocation(mapInfo, location);

            _current = geo;

            OnLocationChanged(geo);
        }
        private async Task ProcessOnLocationAsync(MeridianLocation location, AsyncOptions asyncOptions)
        {
            try
            {
                // A null or invalid location fails this pattern and is dropped silently.
                if (location is { IsInvalid: false })
                {
                    if (_maps.TryGetValue(location.MapKey.Id, out var mapInfo))
                    {
                        OnLocationChanged(mapInfo, location);
                    }
                    else
                    {
                        // If this fetch throws, the catch logs it and the location is dropped;
                        // nothing is cached, so the next location on that map tries again.
                        mapInfo = await MapInfoEx.GetMapInfoAsync(location.MapKey, _token, asyncOptions);

                        _maps[location.MapKey.Id] = mapInfo;

                        OnLocationChanged(mapInfo, location);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error($"Meridian failed to process location.");
            }
        }

        public override bool IsAvailable => true;

        public override Task StartAsync(AsyncOptions options)
        {
            return _locationManager.StartAsync(options);
        }

        public override Task StopAsync(AsyncOptions options)
        {
            return _locationManager.StopAsync(options);
        }

        #endregion IGeoLocationProvider
    }
}
