using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// Watches the safe zone regions with Play services geofences (one circle around each region's
    /// polygon) while geofencing is enabled; transitions arrive through the app's geofence service
    /// (the settings' service type) and <see cref="OnGeofenceEvent"/>. While the device is inside a
    /// region's geofence a location profile is held, so positions decide what is inside the polygon.
    /// </summary>
    public class AndroidGeofenceService : GeofenceService
    {
        /// <summary>
        /// Smallest circle registered: Play services does not fire reliably on smaller ones.
        /// </summary>
        private const float MinimumRadius = 100f;

        private readonly AndroidGeofenceServiceSettings _settings;
        private readonly GeofencingClient _client;
        private readonly PendingIntent _pendingIntent;
        /// <summary>
        /// Registration and transitions run in order on the main thread.
        /// </summary>
        private readonly TaskQueue _taskQueue = TaskQueue.StartNew(TaskSchedulers.Main);
        private Dictionary<string, XSafeZoneRegion> _registered = new Dictionary<string, XSafeZoneRegion>();
        private readonly HashSet<string> _inside = new HashSet<string>();
        private bool _enabled;
        private IDisposable _locationProfile;

        [Preserve]
        public AndroidGeofenceService([NotNull] AndroidGeofenceServiceSettings settings)
            : base(settings)
        {
            _settings = settings.AsSealed();
            _client = LocationServices.GetGeofencingClient(Application.Context);
            _pendingIntent = PendingIntent.GetService(Application.Context, 0, new Intent(Application.Context, settings.ServiceType),
                (PendingIntentFlags)(PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));

            // A new safe zone list or a change of background location permission registers again.
            Subscribe(settings.SafeZoneService, x => nameof(x.SafeZones), Update);
            Subscribe(settings.DevicePermissionsService, x => nameof(x.HasBackgroundLocationPermission), Update);
        }

        protected override void OnDisposing()
        {
            using (_locationProfile)
            using (_taskQueue)
            { }

            base.OnDisposing();
        }

        protected override void OnEnabled()
        {
            _enabled = true;
            Update();
        }

        protected override void OnDisabled()
        {
            _enabled = false;
            Update();
        }

        private void Update()
        {
            _taskQueue.Enqueue(UpdateAsync);
        }

        /// <summary>
        /// Removes the app's geofences and, while enabled with background location permission,
        /// registers one for each polygon region of the current safe zones.
        /// </summary>
        private async Task UpdateAsync()
        {
            try
            {
                await _client.RemoveGeofencesAsync(_pendingIntent);

                var regions = _enabled && _settings.DevicePermissionsService.HasBackgroundLocationPermission
                    ? _settings.SafeZoneService.SafeZones
                        .SelectMany(zone => zone.Regions.Where(x => x.IsPolygon).Select(region => (Id: Culture.Invariant($"{zone.Id}/{region.Id}"), Region: region)))
                        .GroupBy(x => x.Id).ToDictionary(x => x.Key, x => x.First().Region)
                    : new Dictionary<string, XSafeZoneRegion>();
                _registered = regions;

                if (regions.Count > 0)
                {
                    var request = new GeofencingRequest.Builder()
                        .SetInitialTrigger(GeofencingRequest.InitialTriggerEnter)
                        .AddGeofences(regions.Select(x => CreateGeofence(x.Key, x.Value)).ToList())
                        .Build();

                    await _client.AddGeofencesAsync(request, _pendingIntent);
                }

                Tracer.For(this).Verbose($"{regions.Count} geofence(s) registered.");
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error("Failed to register geofences.");
            }

            // Regions no longer registered are left; with geofencing off nothing is registered.
            _inside.IntersectWith(_registered.Keys);
            Publish();
        }

        /// <summary>
        /// Called by the app's geofence service with the event of the intent it was started with.
        /// </summary>
        public void OnGeofenceEvent(GeofencingEvent geofencingEvent)
        {
            if (geofencingEvent == null || geofencingEvent.HasError)
            {
                Tracer.For(this).Error($"Geofence event failed with code {geofencingEvent?.ErrorCode}.");
                return;
            }

            var transition = geofencingEvent.GeofenceTransition;
            var requestIds = geofencingEvent.TriggeringGeofences?.Select(x => x.RequestId).ToList() ?? new List<string>();

            // The app may have been started only for this event: background execution is held
            // until the queued work has run, so it is not cut short.
            var backgroundExecution = _settings.BackgroundService.EnableBackgroundExecution();
            _taskQueue.Enqueue(() =>
            {
                try
                {
                    using (backgroundExecution)
                    {
                        UpdateInside(transition, requestIds);
                    }
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("Failed to apply a geofence transition.");
                }

                return Task.CompletedTask;
            });
        }

        private void UpdateInside(int transition, List<string> requestIds)
        {
            // Events for geofences that are no longer registered are ignored.
            foreach (var requestId in requestIds.Where(_registered.ContainsKey))
            {
                if (transition == Geofence.GeofenceTransitionEnter || transition == Geofence.GeofenceTransitionDwell)
                    _inside.Add(requestId);
                else
                    _inside.Remove(requestId);
            }

            Publish();
        }

        private void Publish()
        {
            Regions = _inside.Select(x => _registered[x]).ToList();
            State = !_enabled ? GeofenceState.Disabled : _inside.Count > 0 ? GeofenceState.Inside : GeofenceState.Outside;

            if (_inside.Count > 0)
            {
                _locationProfile ??= _settings.LocationService.EnableProfile();
            }
            else
            {
                _locationProfile?.Dispose();
                _locationProfile = null;
            }
        }

        /// <summary>
        /// A circle around the polygon's bounds: centred on them and reaching the farthest corner.
        /// </summary>
        private static IGeofence CreateGeofence(string requestId, XSafeZoneRegion region)
        {
            var polygon = region.Polygon.ToPolygon();
            var center = polygon.Center;
            var radius = Math.Max(MinimumRadius, (float)polygon.Coordinates.Max(x => center.DistanceTo(x)));

            return new GeofenceBuilder()
                .SetRequestId(requestId)
                .SetCircularRegion(center.Latitude, center.Longitude, radius)
                .SetExpirationDuration(Geofence.NeverExpire)
                .SetTransitionTypes(Geofence.GeofenceTransitionEnter | Geofence.GeofenceTransitionExit)
                .Build();
        }
    }
}
