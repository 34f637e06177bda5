using Android.Gms.Location;

namespace SolteLio.Applications.Services.Android.Events
{
	/// <summary>
	/// Carries a location result delivered to the app through a pending intent.
	/// </summary>
	public sealed class LocationResultReceived
	{
		public LocationResultReceived(LocationResult result)
		{
			Result = result;
		}

		public LocationResult Result { get; }
	}
}
