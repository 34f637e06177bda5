using Android.App;
using Android.Content;
using Android.OS;
using SolteLio.App;
using SolteLio.Applications.Services.Android;
using Android.Gms.Location;
using SafeZoneApp;

namespace SafeZoneApp.AndroidServices
{
    /// <summary>
    /// SafeZone app android geo fence service.
    /// </summary>
    [Service]
    public class SafeZoneAppGeoFenceAndroidService : ServiceEx
    {
        /// <summary>
        /// Gets result of bind operation.
        /// </summary>
        /// <param name="intent">Context Intent.</param>
        /// <returns>The Ibinder</returns>
        public override IBinder OnBind(Intent intent)
        {
            return new Binder();
        }

        /// <summary>
        /// Gets Start result.
        /// </summary>
        /// <param name="intent">Context Intent.</param>
        /// <param name="flags">Start Flags.</param>
        /// <param name="startId">Starting, sync or start destroy.</param>
        /// <returns>StartResult.</returns>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent != null)
            {
                // Bring the app up for access to the postgeofence broadcast
                // otherwise receiver object would not exist to recieve the broadcast
                AndroidSafeZoneAppApplication.Current.ResolveServices();
                // Services must be resolved first, otherwise the receiver for the geofence
                // broadcast does not exist.
                Resolve<AndroidGeofenceService>().OnGeofenceEvent(GeofencingEvent.FromIntent(intent));
            }

            // NotSticky: a killed service is not restarted without a new geofence intent, and a
            // null intent is simply ignored.
            return StartCommandResult.NotSticky;
        }
    }
}
