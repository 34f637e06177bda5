/*
 * A web view screen with a fixed title whose URL comes from the feature service at the time it is
 * read; when the service has no well-being URL, it loads about:blank instead.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using SolteLio.Applications.SafeZoneApp.Services;

namespace SafeZoneApp.UI.WellBeing
{
    [Activity(
        Label = "@string/WellBeingActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeZoneAppWellBeingActivity : SafeZoneAppWebViewActivity
    {
        private ISafeZoneAppSafeZoneFeatureService SafeZoneFeatureService => Resolve<ISafeZoneAppSafeZoneFeatureService>();
        protected override string PageTitle => Resources.GetString(Resource.String.AppWellBeingSafeZoneMenuTitle);
        protected override string Url => SafeZoneFeatureService.WellBeingUrl?.ToString() ?? "about:blank";
    }
}
