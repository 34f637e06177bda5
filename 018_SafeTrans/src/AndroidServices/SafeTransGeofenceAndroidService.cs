/*
 * Handles geofence intents in a started Android service. Each non-null intent first resolves the
 * application's services. It is then parsed into a geofencing event and handed to the geofence
 * service, or logged as critical when parsing yields no event.
 */
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using IBinder = Android.OS.IBinder;
using Intent = Android.Content.Intent;

namespace SafeTrans.AndroidServices;

[Service]
public class SafeTransGeoFenceAndroidService : global::SolteLio.App.ServiceEx
{
    public override IBinder OnBind(Intent intent)
    {
        return new Binder();
    }

    public override StartCommandResult OnStartCommand(Intent? intent, StartCommandFlags flags, int startId)
    {
        if (intent != null)
        {
            // Runs before the Resolve call below, which looks up the geofence service.
            AndroidSafeTransApplication.Current.ResolveServices();

            var ev = GeofencingEvent.FromIntent(intent);
            if (ev != null)
            {
                Resolve<AndroidGeofenceService>().OnGeofenceEvent(ev);
            }
            else
            {
                Tracer.For(this).Critical("No geofence event found in intent.");
            }
        }

        // Because the result is not sticky, Android will not restart the service after killing it
        // unless intents are still pending.
        return StartCommandResult.NotSticky;
    }
}
