/*
 * Web view activity for the privacy policy. It supplies only the page title, read from the same
 * string resource used as the activity label, and the address to load.
 */
using Android.App;
using Android.Content.PM;

namespace SafeTrans.UI.PrivacyPolicy
{
    [Activity(
        Label = "@string/privacy_policy_activity_title",
        RoundIcon = "@drawable/ic_safetrans_round",
        Icon = "@drawable/ic_safetrans",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeTransPrivacyPolicyActivity : SafeTransWebViewActivity
    {
        protected override string PageTitle => Resources.GetString(Resource.String.privacy_policy_activity_title);
        protected override string Url => "https://www.vendor-site.example/privacy";
    }
}
