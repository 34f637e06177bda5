// Stand-in for the Android image cropper binding (Com.Theartofdev.Edmodo.Cropper) as the crop screen calls it: a view that loads the image at a file URI and crops it to the asked size; no image decoder.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Theartofdev.Edmodo.Cropper
{
	[Register ("com/theartofdev/edmodo/cropper/CropImageView", DoNotGenerateAcw = true)]
	public class CropImageView : FrameLayout
	{
		Bitmap image;

		public CropImageView (Context context) : base (context) { }
		public CropImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int AspectRatioX { get; private set; } = 1;
		public int AspectRatioY { get; private set; } = 1;
		public bool FixedAspectRatio { get; private set; }

		public void SetAspectRatio (int aspectRatioX, int aspectRatioY) { AspectRatioX = aspectRatioX; AspectRatioY = aspectRatioY; }
		public void SetFixedAspectRatio (bool fixedAspectRatio) => FixedAspectRatio = fixedAspectRatio;

		// Loads the file behind a file/content URI; no file, no image.
		public void SetImageUriAsync (Android.Net.Uri uri)
		{
			var path = uri?.Path;
			image = path != null ? BitmapFactory.DecodeFile (Uri.UnescapeDataString (path)) : null;
		}

		public Bitmap GetCroppedImage (int reqWidth, int reqHeight)
			=> image == null ? throw new InvalidOperationException ("No image loaded") : Bitmap.CreateScaledBitmap (image, reqWidth, reqHeight, true);
	}
}
