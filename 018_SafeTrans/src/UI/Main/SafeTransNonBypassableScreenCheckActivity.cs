using Android.App;
using Android.OS;
using SolteLio.App;
using SafeTrans.UI.TermsAndConditions;
using SolteLio.Applications.Services.Android;

namespace SafeTrans.UI.Main
{
    /// <summary>
    /// Opened by a tap on the background notification: brings up the main screen unless the terms
    /// prompt is on top, then finishes.
    /// </summary>
    [Activity(Label = "SafeTrans")]
    public class SafeTransNonBypassableScreenCheckActivity : ActivityEx
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var currentTop = Resolve<AndroidActivityTrackingService>()?.TopActivity;

            if (currentTop?.GetType() != typeof(SafeTransPromptEulaActivity))
            {
                StartActivity(SafeTransMainActivity.CreateIntent(this));
            }
            Finish();
        }
    }
}
