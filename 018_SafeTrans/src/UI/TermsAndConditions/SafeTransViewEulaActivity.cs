/*
 * Web-view activity that shows the licence agreement page whose URL arrives as the intent data,
 * titled from a string resource.
 */
using Android.App;
using Android.OS;

namespace SafeTrans.UI.TermsAndConditions
{
    [Activity(Label = "@string/EulaActivityTitle", Theme = "@style/SolteLioTheme.Light", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/ic_safetrans", RoundIcon = "@drawable/ic_safetrans_round")]
    public class SafeTransViewEulaActivity : SafeTransWebViewActivity
    {
        private string? _url;

        protected override string? PageTitle => Resources?.GetString(Resource.String.EulaActivityTitle);
        protected override string? Url => _url;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            // Set before base.OnCreate runs, so Url already returns the address while the base
            // class sets up.
            _url = Intent?.DataString;
            base.OnCreate(savedInstanceState);
        }
    }
}
