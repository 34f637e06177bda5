/*
 * Hosts the tip category list page. Picking a category opens the composer for a result, and when
 * the composer returns Ok this activity finishes as well, so closing the composer closes both
 * screens.
 */
using Android.Content;
using SafeZoneApp.UI.Main;
using Xamarin.Forms;
using Activity = Android.App.Activity;
using Result = Android.App.Result;

namespace SafeZoneApp.UI.Tips
{
    [global::Android.App.ActivityAttribute(
        Label = "SafeZone",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Dark",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class TipCategoryListActivity : SafeZoneAppFormsHostActivity<SolteLio.Applications.SafeZoneApp.Screens.Tips.TipCategoryListPageViewModel>
    {
        protected override ContentPage CreatePage()
        {
            return new SolteLio.Applications.SafeZoneApp.Screens.Tips.TipCategoryListPage(x =>
            {
                TipComposerActivity.Start(x, this);
            });
        }

        protected override void OnActivityResult(int requestCode, [global::Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Any Ok result finishes this activity, whatever the request code; TipComposerActivity
            // sets Ok when it closes the tips screens.
            if (resultCode == Result.Ok)
                Finish();
        }
    }
}
