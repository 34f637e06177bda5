/*
 * Hosts the wellbeing page. Each time the view model calls RequestIntent, this activity opens the
 * main activity for a result with request code 0.
 */
using Android.Content;
using Xamarin.Forms;
using Activity = Android.App.Activity;
using Intent = Android.Content.Intent;
using Main = SafeZoneApp.UI.Main;

namespace SafeZoneApp.UI.WellBeing
{
    [Android.App.ActivityAttribute(
        Label = "@string/WellbeingMainButtonLabel",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class WellbeingAssistanceActivity : SafeZoneAppFormsHostActivity<SolteLio.Applications.SafeZoneApp.Screens.Wellbeing.WellbeingPageViewModel>
    {
        protected override ContentPage CreatePage()
        {
            // Built once per CreatePage and reused for every RequestIntent call; the lambda's
            // argument is ignored.
            var requestIntent = new Intent();
            requestIntent.SetClass(this, typeof(Main.SafeZoneAppMainActivity));
            ViewModel.RequestIntent = _ =>
            {
                StartActivityForResult(requestIntent, 0);
            };
            return new SolteLio.Applications.SafeZoneApp.Screens.Wellbeing.WellbeingPage();
        }
    }
}
