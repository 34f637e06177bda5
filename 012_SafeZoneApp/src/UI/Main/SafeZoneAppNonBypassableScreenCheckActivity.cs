/*
 * Trampoline activity that opens the main screen unless the EULA prompt is currently on top, then
 * always closes itself.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Galraria.Nao.Wrapper;
using SolteLio.App;
using SafeZoneApp.UI.TermsAndConditions;
using SolteLio.Applications.Services.Android;

namespace SafeZoneApp.UI.Main
{
    [Activity(Label = "SafeZone")]
    public class SafeZoneAppNonBypassableScreenCheckActivity : ActivityEx
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            var currentTop = Resolve<AndroidActivityTrackingService>()?.TopActivity;

            // A missing tracking service or top activity also counts as not the EULA prompt, so
            // the main screen opens.
            if (currentTop?.GetType() != typeof(SafeZoneAppPromptEulaActivity))
            {
                var mainIntent = SafeZoneAppMainActivity.CreateIntent(this);

                StartActivity(mainIntent);
            }
            Finish();
        }
    }

}
