/*
 * Portrait-locked, dark-themed activity that hosts the Xamarin.Forms DiagnosticsPage with
 * DiagnosticsPageViewModel, building the page in CreatePage.
 */
using Android.App;
using Android.Content.PM;
using SolteLio.Applications.Common.Screens.Diagnostics;
using SolteLio.Applications.Forms.Screens.Diagnostics;
using Xamarin.Forms;

namespace SafeZoneApp.UI.Diagnostics
{
    [Activity(Label = "@string/DiagnosticsActivityTitle", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon",
              Theme = "@style/SolteLioTheme.Dark",
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class DiagnosticsActivity : SafeZoneAppFormsHostActivity<DiagnosticsPageViewModel>
    {
        protected override ContentPage CreatePage()
        {
            return new DiagnosticsPage();
        }
    }
}
