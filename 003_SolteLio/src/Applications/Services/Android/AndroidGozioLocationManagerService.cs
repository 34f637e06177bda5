/*
 * Android version of the Gozio location manager service: it fills the base class's factory hooks
 * with Android manager and provider types, and its configuration hook does nothing.
 */
using SolteLio.Gozio;
using SolteLio.Gozio.Opus;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidGozioLocationManagerService : GozioLocationManagerService
	{
		[Preserve]
		public AndroidGozioLocationManagerService([NotNull] GozioLocationManagerServiceSettings settings)
			: base(settings)
		{ }

		protected override void ConfigureGozio([NotNull] string apiKey)
		{ }

		protected override GozioGeoLocationProvider CreateGozioGeoLocationProvider(IGozioLocationManager manager, string unitId)
		{
			// The as cast passes null instead of throwing if the manager is another
			// IGozioLocationManager type.
			return new AndroidGozioGeoLocationProvider(manager as AndroidGozioLocationManager);
		}

		protected override IGozioLocationManager CreateGozioLocationManager(string apiKey)
		{
			return new AndroidGozioLocationManager(apiKey);
		}
	}
}
