/*
 * Hosts the tip composer for one category. Start turns the category into a string extra, and
 * CreatePage parses it back and wires the view model's callbacks. Those callbacks open a photo
 * picker, close the tips screens with an Ok result, and push a modal map page that writes the
 * chosen location back into the view model. OnActivityResult takes the picked photo path, caches
 * it through the image cache service and sets it on the view model.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using SafeZoneApp.UI.Main;
using SafeZoneApp.UI.PhotoTaking;
using Xamarin.Forms;
using Activity = Android.App.Activity;
using Application = Android.App.Application;
using ContextCompat = AndroidX.Core.Content.ContextCompat;
using SolteLio;
using Result = Android.App.Result;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.Threading.Tasks;

namespace SafeZoneApp.UI.Tips
{
    [global::Android.App.ActivityAttribute(
        Label = "SafeZone",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Dark",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class TipComposerActivity : SafeZoneAppFormsHostActivity<SolteLio.Applications.SafeZoneApp.Screens.Tips.TipComposerPageViewModel>
    {
        private IImageCacheService ImageCacheService => Resolve<IImageCacheService>();

        public static void Start(XSafeZoneTipCategory category, Activity callingActivity)
        {
            var intent = new Intent(callingActivity, typeof(TipComposerActivity));
            intent.PutExtra("XSafeZoneTipCategory", category.ToString());
            // Request code 0; the caller's OnActivityResult receives this activity's result.
            callingActivity.StartActivityForResult(intent, 0);
        }

        protected override ContentPage CreatePage()
        {
            // Reads the same key that Start writes, so the key and the ToString/Parse format must
            // stay in step.
            var category = XFragment<XSafeZoneTipCategory>.Parse(Intent.GetStringExtra("XSafeZoneTipCategory"));

            ViewModel.Category = category;

            Title = category.DisplayNameOrId;

            // Request code 2 is the only code that OnActivityResult handles, and the image is
            // requested without cropping.
            ViewModel.RequestPhotoPicker = _ => StartActivityForResult(RequestPhotoActivity.NewIntent(this, cropImage: false), 2);
            ViewModel.CloseTipsScreens = () =>
            {
                // The Ok result makes TipCategoryListActivity finish too.
                SetResult(Result.Ok);
                Finish();
            };

            return new SolteLio.Applications.SafeZoneApp.Screens.Tips.TipComposerPage(async composerPage =>
            {
                // With no location yet, the selector opens at latitude 0, longitude 0. A pick
                // stores a GeoLocation stamped with the current time and refreshes the address;
                // the second callback closes the modal.
                var latlongPage = new SolteLio.Applications.SafeZoneApp.Screens.Tips.TipLocationSelectorPage(composerPage.ViewModel.Location?.Latitude ?? 0, composerPage.ViewModel.Location?.Longitude ?? 0, composerPage.ViewModel.HasLocationPermission, (lat, lng) =>
                {
                    composerPage.ViewModel.Location = new SolteLio.Geography.GeoLocation(lat, lng, Time.Now, null, null, null, null, null, null, null, null, null);
                    composerPage.ViewModel.UpdateAddressFromCurrentLocation();
                }, () => {
                    composerPage.Navigation.PopModalAsync();
                });
                await composerPage.Navigation.PushModalAsync(latlongPage);
            });
        }

        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only photo picker results are handled; the picked path is read from the "data"
            // extra.
            if (resultCode == Result.Ok && requestCode == 2)
            {
                var path = data.GetStringExtra("data");

                try
                {
                    // If caching fails, the exception is logged and Photo keeps its previous
                    // value, so this async void method does not throw.
                    ViewModel.Photo = await ImageCacheService.GetPathAsync(new Uri(path), AsyncOptions.None);
                }
                catch (Exception exception)
                {
                    Tracer.For(this).With(exception).Error($"Failed to cache and queue chat image: {path}");
                }
            }
        }
    }
}
