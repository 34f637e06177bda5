using SolteLio.Configuration;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The app's stored configuration, kept in the application's default shared preferences.
	/// </summary>
	public class AndroidSettingsService : Service, ISettingsService
	{
		[Preserve]
		public AndroidSettingsService()
		{ }

		public ISettingsProvider Provider => AndroidSettingsProvider.DefaultSharedPreferences;
	}
}
