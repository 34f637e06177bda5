/*
 * Hosts the Xamarin.Forms LanguagePage in a portrait, dark-themed Android activity, and the
 * generic base class pairs it with LanguagePageViewModel.
 */
using Android.App;
using Android.Content.PM;

using SolteLio.Applications.SafeZoneApp.Screens.Language;

using Xamarin.Forms;

namespace SafeZoneApp.UI.Language
{
    [Activity(
        Label = "SafeZone",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Dark",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class LanguageActivity : SafeZoneAppFormsHostActivity<LanguagePageViewModel>
    {
        protected override ContentPage CreatePage()
        {
            return new LanguagePage();
        }
    }
}
