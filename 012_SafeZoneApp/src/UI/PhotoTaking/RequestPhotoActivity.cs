/*
 * Transparent activity that lets the user take a photo or pick one from the gallery, then returns
 * the path of a processed JPEG in the "data" extra. OnCreate builds a chooser dialog and two file
 * paths under the app's Temp pictures folder that share one GUID. These paths survive recreation
 * through the saved instance state. A dialog choice asks for permission and starts the camera or
 * gallery intent, and OnActivityResult sends each result on by its request code. With cropping,
 * the image passes through CropActivity and ends as a 320x320 file at the resized path. Without
 * cropping, the captured file itself is rotated and scaled down to medium bounds, and that path is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;

using Uri = Android.Net.Uri;
using Orientation = Android.Media.Orientation;

using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Provider;
using SolteLio.UI;

using Android.App;

using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using SolteLio;
using NotNullAttribute = SolteLio.NotNullAttribute;

namespace SafeZoneApp.UI.PhotoTaking
{
    [Activity(
        Label = "SafeZone",
        ExcludeFromRecents = true,
        Theme = "@style/SolteLioTheme.Transparent")]
    public class RequestPhotoActivity : SolteLioActivity, IDialogInterfaceOnCancelListener
    {
        /// <summary>
        /// Medium bounds are used by ResizeAndRotateImage to pick the decode sample size, and
        /// Upload bounds are the exact final size set by ResizeImage.
        /// </summary>
        private const int MediumHeight  = 800;
        private const int MediumWidth   = 600;
        private const int UploadHeight  = 320;
        private const int UploadWidth   = 320;
        /// <summary>
        /// CleanUp keeps this many of the newest files in the Temp folder, counting captured and
        /// resized files alike.
        /// </summary>
        private const int MaxImageFilesToKeep = 2;

        /// <summary>
        /// Request codes passed to StartActivityForResult, so that OnActivityResult can tell which
        /// external activity is answering.
        /// </summary>
        private const int TakePhotoIntentRequest         = 2;
        private const int CropPhotoIntentRequest         = 3;
        private const int SelectFromGalleryIntentRequest = 4;

        private string _capturedImagePath;
        private Uri _capturedImageUri;
        private bool _cropImage;
        private AlertDialog _dialog;

        /// <summary>
        /// Static, so it is computed once when the class is first used, and it points to a Temp
        /// subfolder of the app-specific external Pictures directory.
        /// </summary>
        private static readonly string ImagePath = System.IO.Path.Combine(global::Android.App.Application.Context
            .GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).AbsolutePath, "Temp");

        private string _resizedImagePath;

        /// <summary>
        /// Returns the smaller of the rounded height and width ratios, so the less-reduced side
        /// still roughly fills its bound. For example, a width of 4000 and a height of 3000 against
        /// 600x800 give round(3000/800)=4 and round(4000/600)=7, so the result is 4 and the decode
        /// is about 1000x750. Images already within both bounds get 1, which means no subsampling.
        /// </summary>
        private static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            int height = options.OutHeight;
            int width  = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                var heightRatio = (int)Math.Round((double)height / reqHeight);
                var widthRatio  = (int)Math.Round((double)width / reqWidth);

                inSampleSize = heightRatio < widthRatio ? heightRatio : widthRatio;
            }

            return inSampleSize;
        }

        /// <summary>
        /// ACTION_PICK limited to image MIME types, and the chosen item's content URI comes back in
        /// the result intent's Data.
        /// </summary>
        private static Intent CreateGalleryIntent()
        {
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionPick);
            return intent;
        }

        /// <summary>
        /// The flag decides whether the result goes through CropActivity, and OnCreate treats a
        /// missing extra as true.
        /// </summary>
        public static Intent NewIntent([NotNull] Context context, bool cropImage)
        {
            var intent = new Intent();
            intent.SetClass(context, typeof(RequestPhotoActivity));
            intent.PutExtra("cropImage", cropImage);
            return intent;
        }

        private IDevicePermissionsService DevicePermissionsService => Resolve<IDevicePermissionsService>();

        private bool HasCamera => PackageManager.HasSystemFeature(PackageManager.FeatureCamera);

        /// <summary>
        /// Deletes older temp images and keeps the newest MaxImageFilesToKeep of them. Each file is
        /// removed from disk and from the MediaStore in separate try blocks, so one failure doesn't
        /// stop the others.
        /// </summary>
        private void CleanUp()
        {
            if (!DevicePermissionsService.HasCameraPermission)
            {
                return;
            }

            if (!Directory.Exists(ImagePath))
            {
                return;
            }

            var dir   = new DirectoryInfo(ImagePath);
            var files = dir.GetFiles();

            if (files.Length <= MaxImageFilesToKeep)
            {
                return;
            }

            // Sorting oldest first and then truncating drops the newest entries from the array, so
            // only the older files remain to be deleted. For example, with 5 files the 3 oldest
            // are deleted and the 2 newest are kept.
            Array.Sort(files, (file1, file2) => file1.CreationTimeUtc.CompareTo(file2.CreationTimeUtc));
            Array.Resize(ref files, files.Length - MaxImageFilesToKeep);

            foreach (var file in files)
            {
                try
                {
                    File.Delete(file.FullName);
                }
                catch (Exception err)
                {
                    Tracer.For(this).With(err).Error($"Unable to delete image path from filesystem: {file.FullName}");
                }

                try
                {
                    MediaStoreEx.DeleteImagesByPath(file.FullName);
                }
                catch (Exception err)
                {
                    Tracer.For(this).With(err).Error($"Unable to delete image path from MediaStore: {file.FullName}");
                }
            }
        }

        private Intent CreateCaptureIntent()
        {
            var takePicIntent = new Intent(MediaStore.ActionImageCapture);
            // ExtraOutput tells the camera app to write the full-size image to the FileProvider
            // URI, which is why the camera result's intent data is never read.
            takePicIntent.PutExtra(MediaStore.ExtraOutput, _capturedImageUri);

            return takePicIntent;
        }

        /// <summary>
        /// Reads the MediaStore orientation column for a gallery item. It falls back to 90 when the
        /// cursor is null, doesn't have exactly one row and one column, or holds a null value, and
        /// the cursor is closed in every case.
        /// </summary>
        private int GetGalleryOrientation(Uri photoUri)
        {
            var cursor = ContentResolver.Query(photoUri, new[] {MediaStore.Images.ImageColumns.Orientation}, null,
                null, null);

            try
            {
                if ((cursor is null) || (cursor.Count != 1) || (cursor.ColumnCount != 1))
                {
                    return 90;
                }

                cursor.MoveToFirst();

                if (cursor.IsNull(0))
                {
                    return 90;
                }

                return cursor.GetInt(0);
            }
            finally
            {
                cursor?.Close();
            }
        }

        /// <summary>
        /// Builds the transform needed to display the file upright from its EXIF orientation tag. A
        /// null result means no transform: the tag is missing, not an integer, 1, or an unknown
        /// value.
        /// </summary>
        private Matrix GetRotationMatrix(string filename, Uri galleryUri)
        {
            // Reads EXIF from the file on disk, so it must run before ResizeAndRotateImage
            // overwrites that file with a re-encoded JPEG.
            var exifInterface = new ExifInterface(filename);

            var orientation = exifInterface.GetAttribute(ExifInterface.TagOrientation);
            if (string.IsNullOrEmpty(orientation))
            {
                return null;
            }

            if (!int.TryParse(orientation, out var orientationValue))
            {
                return null;
            }

            if (orientationValue == 1)
            {
                return null;
            }

            var matrix = new Matrix();
            switch (orientationValue)
            {
                // Value 0 has no defined orientation, so a gallery image uses the MediaStore
                // column instead. With no URI, as in the camera flow, an identity matrix is
                // returned, and the bitmap is copied without change.
                case 0:
                {
                    if (galleryUri is not null)
                    {
                        matrix.SetRotate(GetGalleryOrientation(galleryUri));
                    }

                    break;
                }

                case (int)Orientation.FlipHorizontal:
                {
                    matrix.SetScale(-1, 1);
                    break;
                }

                case (int)Orientation.Rotate180:
                {
                    matrix.SetRotate(180);
                    break;
                }

                case (int)Orientation.FlipVertical:
                {
                    // Rotating 180 and then mirroring horizontally gives the same result as a
                    // vertical flip.
                    matrix.SetRotate(180);
                    matrix.PostScale(-1, 1);
                    break;
                }

                case (int)Orientation.Transpose:
                {
                    // Transpose is built as a 90 degree rotation followed by a horizontal mirror,
                    // and Transverse below as -90 followed by the same mirror.
                    matrix.SetRotate(90);
                    matrix.PostScale(-1, 1);
                    break;
                }

                case (int)Orientation.Rotate90:
                {
                    matrix.SetRotate(90);
                    break;
                }

                case (int)Orientation.Transverse:
                {
                    matrix.SetRotate(-90);
                    matrix.PostScale(-1, 1);
                    break;
                }

                case (int)Orientation.Rotate270:
                {
                    matrix.SetRotate(-90);
                    break;
                }

                default:
                {
                    return null;
                }
            }

            return matrix;
        }

        /// <summary>
        /// Grants read and write access on the capture URI to every package that can handle
        /// ACTION_IMAGE_CAPTURE, because the chosen camera app must write through that content URI.
        /// RevokeImageCapturePermissions removes these grants afterwards.
        /// </summary>
        private void GrantImageCapturePermissions()
        {
            var takePicIntent = new Intent(MediaStore.ActionImageCapture);
            var pList         = PackageManager.QueryIntentActivities(takePicIntent, PackageInfoFlags.MatchDefaultOnly);

            foreach (var app in pList)
            {
                ApplicationContext.GrantUriPermission(app.ActivityInfo.PackageName, _capturedImageUri,
                    ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A cancelled or failed external activity ends the flow without SetResult, so the
            // caller sees Android's default Canceled result.
            if (resultCode != Result.Ok)
            {
                Tracer.For(this).Information("External intent didn't return OK. Could be cancelled.");
                Finish();
                return;
            }

            switch (requestCode)
            {
                case TakePhotoIntentRequest:
                {
                    OnCapturePhotoResult();
                    break;
                }

                case SelectFromGalleryIntentRequest:
                {
                    OnSelectGalleryPhotoResult(data);
                    break;
                }

                case CropPhotoIntentRequest:
                {
                    OnCropPhotoResult();
                    break;
                }

                default:
                {
                    base.OnActivityResult(requestCode, resultCode, data);
                    break;
                }
            }
        }

        /// <summary>
        /// Async void because it is started from a dialog callback, so every failure is caught
        /// here. Each catch shows its own message, revokes the URI grants and finishes.
        /// </summary>
        private async void OnCameraItemSelected()
        {
            try
            {
                var permissionResult = await DevicePermissionsService.RequestCameraPermissionAsync();

                if (permissionResult != DevicePermissionRequestResult.Granted)
                {
                    // A denied permission returns without finishing, so the activity stays open.
                    return;
                }

                // The camera app writes into this folder, so it must exist before the intent
                // starts, and CreateDirectory does nothing if the folder is already there.
                Directory.CreateDirectory(ImagePath);
                var captureIntent = CreateCaptureIntent();

                GrantImageCapturePermissions();

                StartActivityForResult(captureIntent, TakePhotoIntentRequest);
            }
            catch (IOException err)
            {
                Tracer.For(this).With(err).Error("IOException launching camera intent.");
                Toast.MakeText(this, Resources.GetString(Resource.String.GenericCameraErrorText), ToastLength.Long).Show();
                RevokeImageCapturePermissions();
                Finish();
            }
            catch (ActivityNotFoundException)
            {
                Tracer.For(this).Error("Camera activity not found");
                Toast.MakeText(this, Resources.GetString(Resource.String.NoCameraErrorText), ToastLength.Long).Show();
                RevokeImageCapturePermissions();
                Finish();
            }
            catch (Exception err)
            {
                Tracer.For(this).With(err).Error("Exception launching camera.");
                Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long).Show();
                RevokeImageCapturePermissions();
                Finish();
            }
        }

        private void OnCapturePhotoResult()
        {
            // The camera has finished writing, so its access to the capture URI is removed before
            // any processing.
            RevokeImageCapturePermissions();

            if (_cropImage)
            {
                try
                {
                    if (File.Exists(_capturedImagePath))
                    {
                        // Resize the image file to save space. Then crop image from the resized file
                        ResizeAndRotateImage(_capturedImagePath, null);
                        // CropActivity reads the now rotated and downscaled captured file as its
                        // data and writes its square crop to the resized path, which
                        // OnCropPhotoResult then handles.
                        var intent = CropActivity.NewIntent(this, _resizedImagePath);
                        intent.SetDataAndType(Uri.FromFile(new Java.IO.File(_capturedImagePath)), "image/*");
                        StartActivityForResult(intent, CropPhotoIntentRequest);
                    }
                    else
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long)
                            .Show();
                        Tracer.For(this).Error("Camera intent didn't save a file.");
                        Finish();
                    }
                }
                catch (Exception err)
                {
                    Tracer.For(this).With(err).Error("Exception launching crop photo intent.");
                    Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long)
                        .Show();
                    Finish();
                }
            }
            else
            {
                try
                {
                    // Create the resized version of the captured file for Issues
                    ResizeAndRotateImage(_capturedImagePath, null);
                    ReturnImage(_capturedImagePath);
                }
                catch (Exception err)
                {
                    Tracer.For(this).With(err).Error("Exception resizing captured image.");
                    Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long)
                        .Show();
                    Finish();
                }
            }
        }

        /// <summary>
        /// HasCamera decides the dialog's order: with a camera, item 0 is the camera and item 1 is
        /// the gallery, and without one the gallery is the only item, at index 0.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _cropImage = Intent.GetBooleanExtra("cropImage", true);

            var options = new List<string>();

            if (HasCamera)
            {
                options.Add(Resources.GetString(Resource.String.TakePhotoText));
            }

            options.Add(Resources.GetString(Resource.String.SelectPhotoFromLibraryText));

            var builder = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.AppTheme));
            builder.SetTitle(Resource.String.DialogSelectImageTitle);
            builder.SetItems(options.ToArray(), OnItemClicked);
            // Cancelling the dialog, for example with Back, reaches OnCancel, which finishes the
            // activity with no result.
            builder.SetOnCancelListener(this);

            _dialog = builder.Create();

            // On recreation, for example after the process was killed while the camera was open,
            // the saved paths are reused so the pending result still finds its files. A fresh
            // start first cleans up old files and then creates new GUID-based paths.
            if (savedInstanceState is not null)
            {
                _capturedImagePath = savedInstanceState.GetString("capturedImage");
                _resizedImagePath = savedInstanceState.GetString("resizedImage");
            }
            else
            {
                CleanUp();

                var uniqueId = XGuid.NewGuid().ToString();

                _capturedImagePath = System.IO.Path.Combine(ImagePath,
                    string.Format(CultureInfo.InvariantCulture, "image-{0}-captured.jpeg", uniqueId));
                _resizedImagePath = System.IO.Path.Combine(ImagePath,
                    string.Format(CultureInfo.InvariantCulture, "image-{0}-resized.jpeg", uniqueId));
            }

            // Recomputed on every creation from the captured path, and the authority must match a
            // FileProvider that the app registers under its package name plus ".provider".
            _capturedImageUri = FileProvider.GetUriForFile(this,
                PackageName + ".provider", new Java.IO.File(_capturedImagePath));
        }

        /// <summary>
        /// Handles the output of CropActivity, which is already a square image at the resized path.
        /// Any exception leaves the result unset, so the caller sees Canceled, and the activity
        /// finishes in both cases.
        /// </summary>
        private void OnCropPhotoResult()
        {
            try
            {
                // Only resize the 'resized' file, which was already rotated if necessary
                ResizeImage(_resizedImagePath);

                // The gallery app doesn't consistently make a copy of the file we pass into the media picker, only
                // return the location of our 'resized' file
                var intent = new Intent();
                intent.PutExtra("data", _resizedImagePath);
                SetResult(Result.Ok, intent);
            }
            catch (Exception err)
            {
                Tracer.For(this).With(err).Error("Exception resizing image.");
                Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long).Show();
            }

            Finish();
        }

        /// <summary>
        /// Follows the same permission-then-launch pattern as the camera, but grants no URI
        /// permissions, because the gallery returns a URI instead of writing to the app's file.
        /// </summary>
        private async void OnGalleryItemSelected()
        {
            try
            {
                var permissionResult = await DevicePermissionsService.RequestPhotoLibraryPermissionAsync();

                if (permissionResult != DevicePermissionRequestResult.Granted)
                {
                    return;
                }

                Directory.CreateDirectory(ImagePath);
                var intent = CreateGalleryIntent();
                StartActivityForResult(intent, SelectFromGalleryIntentRequest);
            }
            catch (Exception err)
            {
                Tracer.For(this).With(err).Error("Exception launching gallery.");
                Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long).Show();
                Finish();
            }
        }

        /// <summary>
        /// Maps the clicked index back to an action using the same HasCamera test that built the
        /// list. Index 1 without a camera, or any other index, falls through to the error toast and
        /// finishes.
        /// </summary>
        private void OnItemClicked(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case 0:
                {
                    if (HasCamera)
                    {
                        OnCameraItemSelected();
                        return;
                    }

                    if (!HasCamera)
                    {
                        OnGalleryItemSelected();
                        return;
                    }

                    break;
                }

                case 1:
                {
                    if (HasCamera)
                    {
                        OnGalleryItemSelected();
                        return;
                    }

                    break;
                }
            }

            Tracer.For(this).Error("Unknown item selection");
            Toast.MakeText(this, Resources.GetString(Resource.String.SelectPhotoErrorText), ToastLength.Long).Show();
            Finish();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // The dialog follows the activity's visible lifetime: it is dismissed on pause and
            // shown again on every resume while it isn't already showing.
            if (_dialog.IsShowing)
            {
                _dialog.Dismiss();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (!_dialog.IsShowing)
            {
                _dialog.Show();
            }
        }

        protected override void OnSaveInstanceState([NotNull] Bundle outState)
        {
            // Both paths are saved so that OnCreate can restore them if the activity is recreated
            // while an external activity is open.
            outState.PutString("capturedImage", _capturedImagePath);
            outState.PutString("resizedImage", _resizedImagePath);
            base.OnSaveInstanceState(outState);
        }

        private void OnSelectGalleryPhotoResult(Intent data)
        {
            // With cropping, the gallery URI is passed straight to CropActivity, and its crop is
            // written to the resized path.
            if (_cropImage)
            {
                try
                {
                    if (data.DataString is not null)
                    {
                        var intent = CropActivity.NewIntent(this, _resizedImagePath);
                        intent.SetData(data.Data);
                        StartActivityForResult(intent, CropPhotoIntentRequest);
                    }
                    else
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long)
                            .Show();
                        Tracer.For(this).Error("Gallery intent didn't return an image URI");
                        Finish();
                    }
                }
                catch (Exception err)
                {
                    Tracer.For(this).With(err).Error("Exception launching crop photo intent.");
                    Toast.MakeText(this, Resources.GetString(Resource.String.GenericPhotoErrorText), ToastLength.Long).Show();
                    Finish();
                }
            }
            else
            {
                // Without cropping, the gallery image is decoded and copied as a JPEG into the
                // captured path, so the later EXIF read and resize work on a local file. The
                // gallery URI is still passed on as a fallback for orientation.
                using (var stream = new FileStream(_capturedImagePath, FileMode.Create))
                {
                    var bitmapSelectedFromGallery = MediaStore.Images.Media.GetBitmap(ContentResolver, data.Data);
                    bitmapSelectedFromGallery.Compress(Bitmap.CompressFormat.Jpeg, 95, stream);
                    bitmapSelectedFromGallery.Recycle();
                }

                // Create the resized version of the captured file. But don't recrop, because we're not asking for a fixed size
                ResizeAndRotateImage(_capturedImagePath, data.Data);
                ReturnImage(_capturedImagePath);
            }
        }

        /// <summary>
        /// Downscales and rotates a JPEG in place. The first decode reads only the image bounds,
        /// the sample size is computed against the 600-wide by 800-high medium bounds, and the
        /// second decode loads the subsampled pixels. The result is re-encoded at quality 95 over
        /// the original file, and a missing file throws InvalidOperationException.
        /// </summary>
        private void ResizeAndRotateImage(string filename, Uri galleryUri)
        {
            if (!File.Exists(filename))
            {
                Tracer.For(this).Error("Cropped file does not exist");
                throw new InvalidOperationException("Cropped file does not exist");
            }

            var firstPassOptions = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(filename, firstPassOptions);

            var inSampleSize = CalculateInSampleSize(firstPassOptions, MediumWidth, MediumHeight);

            // Load and resize the image files
            var secondPassOptions = new BitmapFactory.Options { InSampleSize = inSampleSize };

            Bitmap orientedBitmap = null;
            Bitmap intermediateBitmap = null;

            // Read before the file is overwritten below, because the re-encoded JPEG is written
            // from pixels alone and carries the rotation baked in.
            var rotationMatrix = GetRotationMatrix(filename, galleryUri);

            try
            {
                Bitmap bitmap;

                if (rotationMatrix is not null)
                {
                    intermediateBitmap = BitmapFactory.DecodeFile(filename, secondPassOptions);
                    // The last argument turns on filtering for the transformed copy, and the
                    // matrix may swap the width and height of the result.
                    orientedBitmap = Bitmap.CreateBitmap(intermediateBitmap, 0, 0, intermediateBitmap.Width,
                        intermediateBitmap.Height, rotationMatrix, true);
                    bitmap = orientedBitmap;
                }
                else
                {
                    intermediateBitmap = BitmapFactory.DecodeFile(filename, secondPassOptions);
                    bitmap = intermediateBitmap;
                }

                // Overwrite the cropped file
                using (var stream = new FileStream(filename, FileMode.Create))
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 95, stream);
                }
            }
            finally
            {
                // Both bitmaps are recycled even when encoding throws, and each one is recycled at
                // most once because they are separate objects.
                intermediateBitmap?.Recycle();
                orientedBitmap?.Recycle();
            }
        }

        /// <summary>
        /// Produces the final upload size in place: it subsamples against 320x320 and then scales
        /// to exactly 320x320. A non-square input would be stretched, so this relies on the square
        /// crop. For example, a 640x640 crop gives a sample size of 2, decodes at about 320x320 and
        /// is then scaled to exactly 320x320.
        /// </summary>
        private void ResizeImage(string filename)
        {
            if (!File.Exists(filename))
            {
                Tracer.For(this).Error("Cropped file does not exist");
                throw new InvalidOperationException("Cropped file does not exist");
            }

            var firstPassOptions = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(filename, firstPassOptions);

            var inSampleSize = CalculateInSampleSize(firstPassOptions, UploadWidth, UploadHeight);

            // Load and resize the image files
            var secondPassOptions = new BitmapFactory.Options { InSampleSize = inSampleSize };

            Bitmap intermediateBitmap = null;
            Bitmap uploadBitmap = null;

            try
            {
                intermediateBitmap = BitmapFactory.DecodeFile(filename, secondPassOptions);
                uploadBitmap = Bitmap.CreateScaledBitmap(intermediateBitmap, UploadWidth, UploadHeight, true);

                // Overwrite the cropped file
                using (var stream = new FileStream(filename, FileMode.Create))
                {
                    uploadBitmap.Compress(Bitmap.CompressFormat.Jpeg, 95, stream);
                }
            }
            finally
            {
                intermediateBitmap?.Recycle();
                uploadBitmap?.Recycle();
            }
        }

        /// <summary>
        /// The caller receives the file path in the "data" extra, not the image bytes, and the
        /// activity finishes right after setting the result.
        /// </summary>
        private void ReturnImage(string imagePath)
        {
            var intent = new Intent();
            intent.PutExtra("data", imagePath);
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Revokes read and write access on the capture URI from every package it was granted to.
        /// </summary>
        private void RevokeImageCapturePermissions()
        {
            ApplicationContext.RevokeUriPermission(_capturedImageUri,
                ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
        }

        /// <summary>
        /// Dismissing the chooser without a choice finishes the activity with no result, which the
        /// caller sees as Canceled.
        /// </summary>
        public void OnCancel(IDialogInterface dialog)
        {
            Finish();
        }
    }
}
