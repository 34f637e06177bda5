/*
 * Portrait web-view activity that shows the privacy policy page, giving the base
 * SafeZoneAppWebViewActivity a localized title and a fixed page address.
 */
using Android.App;
using Android.Content.PM;


namespace SafeZoneApp.UI.PrivacyPolicy
{
    [Activity(
        Label = "@string/PrivacyPolicyActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeZoneAppPrivacyPolicyActivity : SafeZoneAppWebViewActivity
    {
        protected override string PageTitle
        {
            get { return Resources.GetString(Resource.String.PrivacyPolicyActivityTitle); }
        }


        /// <summary>
        /// The address is fixed here, unlike the EULA viewer, which reads its address from the
        /// launching intent.
        /// </summary>
        protected override string Url
        {
            get { return "https://www.company.example/privacy"; }
        }
    }
}
