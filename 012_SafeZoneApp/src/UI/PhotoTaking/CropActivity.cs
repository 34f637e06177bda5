/*
 * Lets the user crop an image to a fixed square and saves the result as a 320x320 JPEG at a path
 * chosen by the caller. The source image comes from the launching intent's data URI, and the
 * output path comes from the "resizedImage" extra. Saving runs GetCroppedImage and
 * GetResizedImagePath and writes the file only when both return a value. It then sets Ok or
 * Canceled and finishes. Discard and the Up arrow finish without setting a result, so the caller
 * receives Android's default Canceled.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.Widget;

using SolteLio;
using SolteLio.Diagnostics;
using SolteLio.UI;

using Microsoft.AppCenter.Crashes;

using Com.Theartofdev.Edmodo.Cropper;

using Exception = System.Exception;
using System.Runtime.CompilerServices;

namespace SafeZoneApp.UI.PhotoTaking
{
    [Activity(
        Label = "Crop Image",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class CropActivity : SolteLioActivity
    {
        private CropImageView _cropView;

        /// <summary>
        /// Only the output path is stored here, and the caller must also set the intent's data to
        /// the source image URI, because OnCreate loads the picture from Intent.Data.
        /// </summary>
        public static Intent NewIntent(global::Android.Content.Context context, string resizedImagePath)
        {
            var intent = new Intent();
            intent.SetClass(context, typeof(CropActivity));
            intent.PutExtra("resizedImage", resizedImagePath);
            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.crop_activity);

            Title = Resources.GetString(Resource.String.CropImageActivityTitle);

            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.crop_ToolBar));

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var discardButton = FindViewById(Resource.Id.crop_discardButton);
            var saveButton    = FindViewById(Resource.Id.crop_saveButton);

            discardButton.Click += OnDiscardButtonClick;
            saveButton.Click    += OnSaveButtonClick;

            _cropView = FindViewById<CropImageView>(Resource.Id.crop_imageView);
            // A fixed 1:1 ratio keeps the crop frame square, which matches the square size
            // requested in GetCroppedImage.
            _cropView.SetAspectRatio(1, 1);
            _cropView.SetFixedAspectRatio(true);
            // The image loads asynchronously, so the view may still be empty right after OnCreate
            // returns.
            _cropView.SetImageUriAsync(Intent.Data);
        }

        private void OnDiscardButtonClick(object sender, EventArgs eventArgs)
        {
            Finish();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void OnSaveButtonClick(object sender, EventArgs eventArgs)
        {
            var croppedImage    = GetCroppedImage();
            var resizedFilename = GetResizedImagePath();

            // A failure in either helper has already been logged, so this branch only reports
            // Canceled to the caller.
            if (croppedImage != null && resizedFilename != null)
            {
                // FileMode.Create truncates any existing file, so an earlier image at this path is
                // replaced.
                using (var stream = new FileStream(resizedFilename, FileMode.Create))
                {
                    croppedImage.Compress(Bitmap.CompressFormat.Jpeg, 95, stream);
                }

                // The Intent(string) constructor stores the path as the intent's action, so a
                // caller must read it from the action rather than from an extra.
                SetResult(Result.Ok, new Intent(resizedFilename));
            }
            else
            {
                SetResult(Result.Canceled);
            }

            Finish();
        }

        private Bitmap GetCroppedImage()
        {
            // This is reported without throwing, so a missing view makes the save end as Canceled
            // instead of crashing the activity.
            if (_cropView is null)
            {
                Crashes.TrackError(new InvalidOperationException("_cropView is null"));
                return null;
            }

            try
            {
                // Asks the view for the cropped region scaled to 320x320, and any exception thrown
                // by the cropper is logged as critical and turned into null.
                return _cropView.GetCroppedImage(320, 320);
            }
            catch (Exception err)
            {
                Tracer.For(this).With(err)
                    .Critical("Exception caught in call to GetCroppedImage");
            }

            return null;
        }

        private string GetResizedImagePath()
        {
            var imagePath = Intent.GetStringExtra("resizedImage");

            if (imagePath is null)
            {
                Crashes.TrackError(new InvalidOperationException("Unable to get file stream, resizedImagePath is null"));
                return null;
            }

            // Checks the state of the storage volume that holds the path, and any state other than
            // mounted makes the save report Canceled.
            var mediaState = Android.OS.Environment.GetExternalStorageState(new Java.IO.File(imagePath));

            if (mediaState != Android.OS.Environment.MediaMounted)
            {
                Tracer.For(this).Error($"Unable to open saveUri, ExternalStorageState: {mediaState}");
                return null;
            }

            return imagePath;
        }
    }
}
