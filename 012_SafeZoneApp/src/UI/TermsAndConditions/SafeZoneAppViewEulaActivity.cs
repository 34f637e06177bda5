/*
 * Web-view activity that shows the end-user license agreement at whatever address the launching
 * intent carries as its data.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace SafeZoneApp.UI.TermsAndConditions
{
    [Activity(
        Label = "@string/EulaActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeZoneAppViewEulaActivity : SafeZoneAppWebViewActivity
    {
        private string _url;


        protected override string PageTitle
        {
            get { return Resources.GetString(Resource.String.EulaActivityTitle); }        
        }


        protected override string Url
        {
            get { return _url; }
        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // This is set before base.OnCreate so that Url already holds the intent's data string
            // when the base activity runs; with no data on the intent, Url is null.
            _url = Intent.DataString;
            base.OnCreate(savedInstanceState);
        }
    }
}
