/*
 * Delivers device locations from the Play services fused location provider through two
 * registrations. One uses an in-process callback object; the other uses a pending intent to the
 * service type given to the constructor, whose results come back through
 * OnPendingIntentLocationResult. Start, stop, availability and permission changes and
 * pending-intent results run one at a time on a task queue bound to the main scheduler. _started
 * holds the state callers asked for and _subscribed whether registration succeeded, and
 * availability or permission changes re-run the start or stop path to bring the two back in line.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using AndroidX.Core.Content;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Gms.Common;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using AndroidLocation = Android.Locations.Location;

namespace SolteLio.Locations
{
    public class PlayServicesLocationProvider : GeoLocationProvider, IControllableGeoLocationProvider
    {
        public const string ProviderName = "android-play";

        /// <summary>
        /// Two distinct clients let the callback and pending-intent registrations be added and
        /// removed independently.
        /// </summary>
        private readonly FusedLocationProviderClient    _callbackLocationClient;
        private readonly LocationRequest                _locationRequest = CreateLocationRequest();
        private readonly LocationCallbacks              _locationCallbacks;
        private readonly PendingIntent                  _pendingIntent;
        private readonly FusedLocationProviderClient    _pendingIntentLocationClient;
        private readonly PowerManager                   _powerManager;
        /// <summary>
        /// Serializes every change to _started and _subscribed, apart from the reset in
        /// OnDisposing, so overlapping start, stop and change notifications never interleave.
        /// </summary>
        private readonly TaskQueue                      _taskQueue = TaskQueue.StartNew( TaskSchedulers.Main );
        /// <summary>
        /// Volatile because Current may read it from any thread while queued work and callback
        /// delivery write it.
        /// </summary>
        private volatile     GeoLocation                _current;
        private              bool                       _started;
        private              bool                       _subscribed;

        /// <summary>
        /// The availability subscription is added to Disposable so it is released together with
        /// this provider.
        /// </summary>
        public PlayServicesLocationProvider( [NotNull] Type serviceType )
        {
            _powerManager = (PowerManager)Application.Context.GetSystemService( Context.PowerService );
            _pendingIntent = CreatePendingIntent( serviceType, Application.Context );
            _locationCallbacks = new LocationCallbacks( this );
            _callbackLocationClient = LocationServices.GetFusedLocationProviderClient( Application.Context );
            _pendingIntentLocationClient = LocationServices.GetFusedLocationProviderClient( Application.Context );

            //- Handle monitor changes.
            Disposable.Add( GoogleApiAvailabilityMonitor.Default.Subscribe( e => nameof( e.IsAvailable ), OnGoogleAvailabilityChanged ) );
        }
        protected override void OnDisposing()
        {
            _started = false;

            try
            {
                // These removals are not awaited, so the catch covers only exceptions raised while
                // issuing them.
                _callbackLocationClient.RemoveLocationUpdatesAsync( _locationCallbacks );
                _pendingIntentLocationClient.RemoveLocationUpdatesAsync( _pendingIntent );
            }
            catch ( Exception ex )
            {
                Tracer.For( this ).With( ex ).Error( "Failed to remove play services location updates." );
            }

            // This empty using chain only disposes each object, innermost first: the task queue,
            // then the pending-intent client, the callback client and finally the callbacks.
            using ( _locationCallbacks )
            using ( _callbackLocationClient )
            using ( _pendingIntentLocationClient )
            using ( _taskQueue )
                ;

            base.OnDisposing();
        }
        public override GeoLocation Current => _current;
        public string Name => ProviderName;
        /// <summary>
        /// Reports true unconditionally; Play services availability and permission are checked only
        /// when updates are requested.
        /// </summary>
        public bool IsAvailable => true;
        private void OnGoogleAvailabilityChanged()
        {
            // Re-applies the last requested state, so updates are registered again when started,
            // or removed when not.
            _taskQueue.Enqueue( async () =>
                                {
                                    if ( _started ) { await StartAsync(); }
                                    else { await StopAsync(); }
                                } );
        }
        private void OnLocationResult( LocationResult result )
        {
            if ( !_started ) { return; }

            try
            {
                // Entries are applied in order, so a batched result leaves _current at its last
                // location while raising one change per entry.
                foreach ( var entry in result.Locations )
                {
                    var location = entry.ToGeoLocation( ProviderName );
                    _current = location;
                    OnLocationChanged( location );
                }
            }
            catch ( Exception ex )
            {
                Tracer.For( this ).With( ex ).Error( "Failed to update play services location." );
            }
        }
        public void OnPendingIntentLocationResult( [NotNull] LocationResult result )
        {
            // Queued so that pending-intent results are handled in order with start and stop,
            // unlike the callback path, which calls OnLocationResult directly.
            _taskQueue.Enqueue( () =>
                                {
                                    OnLocationResult( result );
                                    return Task.CompletedTask;
                                } );
        }
        public void OnPermissionsChanged()
        {
            _taskQueue.Enqueue( async () =>
                                {
                                    if ( _started ) { await StartAsync(); }
                                    else { await StopAsync(); }
                                } );
        }
        private async Task StartAsync()
        {
            // Without fine location permission the method returns with _subscribed false, so a
            // later OnPermissionsChanged can retry while started.
            if ( ContextCompat.CheckSelfPermission( Application.Context,
                                                    Android.Manifest.Permission.AccessFineLocation ) !=
                 Permission.Granted )
            {
                Tracer.For( this ).Error( "Failed to request play services location updates, ACCESS_FINE_LOCATION permission is required." );
                return;
            }

            if ( !GoogleApiAvailabilityMonitor.Default.IsAvailable )
            {
                Tracer.For( this ).Error( "Failed to request play services location updates, google play services is not available." );
                return;
            }

            try
            {
                // While the device is in idle mode, a location is emitted at once: the last known
                // system fix, or else the cached _current, restamped with the current time.
                if ( _powerManager.IsDeviceIdleMode )
                {
                    //- While device is idle, request last known location first.
                    GeoLocation location = null;

                    if ( await _callbackLocationClient.GetLastLocationAsync() is { } systemLocation )
                    {
                        location = new GeoLocationBuilder( systemLocation.ToGeoLocation( ProviderName ) ) { Timestamp = Time.UtcNow }.ToLocation();
                    }
                    else if ( _current != null )
                    {
                        location = new GeoLocationBuilder( _current ) { Timestamp = Time.UtcNow }.ToLocation();
                    }

                    if ( location != null )
                    {
                        OnLocationChanged( location );
                        _current = location;
                    }
                }

                // Checked after the idle refresh, so repeated starts still push a fresh location
                // but never register twice.
                if ( _subscribed ) { return; }

                await _callbackLocationClient.RequestLocationUpdatesAsync( _locationRequest, _locationCallbacks, null );
                await _pendingIntentLocationClient.RequestLocationUpdatesAsync( _locationRequest, _pendingIntent );

                // Set only after both registrations succeed; if either throws, the catch logs the
                // error and the flag stays false.
                _subscribed = true;

                Tracer.For( this ).Verbose( "Requested play services location updates." );
            }
            catch ( Exception ex )
            {
                Tracer.For( this ).With( ex ).Error( "Failed to request play services location updates." );
            }
        }
        /// <summary>
        /// The returned task completes once the queued start has run, and a second call while
        /// started does nothing.
        /// </summary>
        public Task StartAsync( AsyncOptions options ) =>
        _taskQueue.EnqueueAsync( async () =>
                                 {
                                     if ( _started ) { return; }

                                     _started = true;
                                     await StartAsync();
                                 } );
        private async Task StopAsync()
        {
            // Nothing needs removing if registration never succeeded, for example when permission
            // was missing at start.
            if ( !_subscribed ) { return; }

            try
            {
                await _callbackLocationClient.RemoveLocationUpdatesAsync( _locationCallbacks );
                await _pendingIntentLocationClient.RemoveLocationUpdatesAsync( _pendingIntent );

                // Stays true when a removal throws, so a later stop, such as one triggered by a
                // permission or availability change, tries again.
                _subscribed = false;

                Tracer.For( this ).Verbose( "Removed play services location updates." );
            }
            catch ( Exception ex )
            {
                Tracer.For( this ).With( ex ).Error( "Failed to remove play services location updates." );
            }
        }
        public Task StopAsync( AsyncOptions options ) =>
        _taskQueue.EnqueueAsync( async () =>
                                 {
                                     // Clearing _started before awaiting removal makes
                                     // OnLocationResult ignore results that arrive meanwhile.
                                     if ( !_started ) { return; }
                                     _started = false;

                                     await StopAsync();
                                 } );

        private static LocationRequest CreateLocationRequest()
        {
            // High accuracy at a one-second interval. Zero smallest displacement delivers fixes
            // even when the device is stationary, and a one-second maximum wait keeps batching
            // from holding fixes longer than one interval.
            var request = LocationRequest.Create();
            request.SetPriority( LocationRequest.PriorityHighAccuracy );
            request.SetSmallestDisplacement( 0F );
            request.SetInterval( 1000 );
            request.SetFastestInterval( 1000 );
            request.SetMaxWaitTime( 1000 );

            return request;
        }
        /// <summary>
        /// Request code 0 with UpdateCurrent reuses any matching existing pending intent and
        /// refreshes its extras. Mutable lets the fused provider attach the location result to the
        /// intent.
        /// </summary>
        private static PendingIntent CreatePendingIntent( Type type, Context context ) =>
        PendingIntent.GetService( context,
                                  0,
                                  new Intent( context, type ),
                                  (PendingIntentFlags)( PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable ) );
        /// <summary>
        /// Forwards callback results straight to the provider's OnLocationResult without going
        /// through the task queue.
        /// </summary>
        private class LocationCallbacks : LocationCallback
        {
            private readonly PlayServicesLocationProvider _provider;

            public LocationCallbacks( PlayServicesLocationProvider provider ) => _provider = provider;

            public override void OnLocationResult( LocationResult result ) => _provider.OnLocationResult( result );
        }
    }
}
