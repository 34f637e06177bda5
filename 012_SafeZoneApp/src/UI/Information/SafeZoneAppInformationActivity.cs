/*
 * Shows an information web page whose address depends on whether the device is currently inside a
 * safe zone. When the transition monitor reports at least one zone in Inside, the feature
 * service's InformationUrl is used; otherwise its OutsideZoneInformationUrl is used.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content.PM;

using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;

namespace SafeZoneApp.UI.Information
{
    [Activity(
        Label = "@string/InformationActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeZoneAppInformationActivity : SafeZoneAppWebViewActivity
    {
        /// <summary>
        /// Expression-bodied, so Resolve runs again on every access instead of the service being
        /// cached in a field.
        /// </summary>
        private ISafeZoneService                SafeZoneService        => Resolve<ISafeZoneService>();
        private ISafeZoneAppSafeZoneFeatureService SafeZoneFeatureService => Resolve<ISafeZoneAppSafeZoneFeatureService>();

        private Uri GetInfoUrl()
        {
            var insideSafeZone = SafeZoneService.TransitionMonitor.Inside.Any();

            if (!insideSafeZone)
            {
                return SafeZoneFeatureService.OutsideZoneInformationUrl;
            }

            return SafeZoneFeatureService.InformationUrl;
        }

        protected override string PageTitle => Resources.GetString(Resource.String.InformationActivityTitle);

        /// <summary>
        /// If the chosen URL is null, the page falls back to about:blank, so the base web view
        /// always gets a string to load.
        /// </summary>
        protected override string Url => GetInfoUrl()?.ToString() ?? "about:blank";
    }
}
