/*
 * Android service that receives fused-location results delivered by pending intent. It extracts
 * the LocationResult and raises it on the app's event broker as LocationResultReceived.
 */
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using SolteLio.App;
using SolteLio.Applications.Services.Android.Events;

namespace SolteLio.Applications.Services.Android
{
	[Service]
	public class AndroidLocationIntentService : ServiceEx
	{
		public override IBinder OnBind(Intent intent)
		{
			return new Binder();
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			if (intent != null)
			{
				var result = LocationResult.ExtractResult(intent);
				if (result != null)
				{
					Resolve<IEventBrokerService>().EventBroker.Raise(new LocationResultReceived(result));
				}
			}

			// NotSticky means the system does not restart the service with a null intent after
			// killing it. Intents that carry no location result are ignored.
			return StartCommandResult.NotSticky;
		}
	}
}
