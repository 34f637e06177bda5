/*
 * Shows the buses page in a portrait web view activity, with its title taken from a string
 * resource and its address from the resolved safe zone feature service.
 */
using Android.App;
using Android.Content.PM;
using SolteLio.Applications.SafeZoneApp;
using SolteLio.Applications.SafeZoneApp.Services;

namespace SafeZoneApp.UI.Buses
{
	[Activity(Label = "@string/BusesActivityTitle", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", Theme = "@style/SolteLioTheme.Light", ScreenOrientation = ScreenOrientation.Portrait)]
	public class BusesActivity : SafeZoneAppWebViewActivity
	{
		private ISafeZoneAppSafeZoneFeatureService SafeZoneFeatureService => Resolve<ISafeZoneAppSafeZoneFeatureService>();

		protected override string PageTitle => this.Resources.GetString(Resource.String.BusesMenuItem);

		/// <summary>
		/// When the service has no buses address, the null-conditional yields null, so
		/// "about:blank" is loaded instead.
		/// </summary>
		protected override string Url => SafeZoneFeatureService.BusesUrl?.ToString() ?? "about:blank";
	}
}
