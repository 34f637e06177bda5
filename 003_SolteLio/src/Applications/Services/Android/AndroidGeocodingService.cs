using SolteLio.Geography;
using SolteLio.Locations;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Addresses looked up with the platform geocoder.
	/// </summary>
	public class AndroidGeocodingService : Service, IGeocodingService
	{
		[Preserve]
		public AndroidGeocodingService()
		{ }

		public IGeocodingProvider Provider { get; } = new AndroidGeocodingProvider();
	}
}
