using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using SolteLio.App;
using SolteLio.Applications.Services.Android.Events;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Receives the pending intents of activity recognition updates and forwards each result on the
	/// event broker.
	/// </summary>
	[Service]
	public class AndroidActivityRecognitionIntentService : ServiceEx
	{
		public override IBinder OnBind(Intent intent)
		{
			return new Binder();
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			if (intent != null && ActivityRecognitionResult.HasResult(intent))
			{
				Resolve<IEventBrokerService>().EventBroker.Raise(new ActivityRecognitionResultReceived(ActivityRecognitionResult.ExtractResult(intent)));
			}

			return StartCommandResult.NotSticky;
		}
	}
}
