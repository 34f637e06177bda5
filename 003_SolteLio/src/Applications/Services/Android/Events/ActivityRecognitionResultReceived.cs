using Android.Gms.Location;

namespace SolteLio.Applications.Services.Android.Events
{
	/// <summary>
	/// Carries an activity recognition result delivered to the app through a pending intent.
	/// </summary>
	public sealed class ActivityRecognitionResultReceived
	{
		public ActivityRecognitionResultReceived(ActivityRecognitionResult result)
		{
			Result = result;
		}

		public ActivityRecognitionResult Result { get; }
	}
}
