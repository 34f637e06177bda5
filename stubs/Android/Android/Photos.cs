// Stand-in for android.media.ExifInterface, BitmapFactory's options, external storage and the file provider as the photo screens call them: files on this machine, no image decoder, EXIF orientation 0.
using System;
using Android.Runtime;

namespace Android.Media
{
	public enum Orientation { Undefined = 0, Normal = 1, FlipHorizontal = 2, Rotate180 = 3, FlipVertical = 4, Transpose = 5, Rotate90 = 6, Transverse = 7, Rotate270 = 8 }

	// Reads no tags: the orientation is always "0" (undefined).
	[Register ("android/media/ExifInterface", DoNotGenerateAcw = true)]
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		public ExifInterface (string filename) { }
		public string GetAttribute (string tag) => tag == TagOrientation ? "0" : null;
	}
}

namespace Android.Graphics
{
	public static partial class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		// No decoder: the size is unknown (0x0); with InJustDecodeBounds only the bounds are filled.
		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			var bitmap = DecodeFile (pathName);
			if (opts != null) { opts.OutWidth = bitmap?.Width ?? 0; opts.OutHeight = bitmap?.Height ?? 0; }
			return opts != null && opts.InJustDecodeBounds ? null : bitmap;
		}
	}
}

namespace Android.Content
{
	public partial class Intent
	{
		public const string ActionPick = "android.intent.action.PICK";
		public string Type { get; set; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
	}

	public abstract partial class Context
	{
		// App-specific external folder under this machine's temp folder.
		public virtual Java.IO.File GetExternalFilesDir (string type) => new Java.IO.File (System.IO.Path.Combine (System.IO.Path.GetTempPath (), "external-files", type ?? ""));
		public virtual void GrantUriPermission (string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) { }
		public virtual void RevokeUriPermission (Android.Net.Uri uri, ActivityFlags modeFlags) { }
	}
}

namespace Android.Content.PM
{
	[Register ("android/content/pm/ActivityInfo", DoNotGenerateAcw = true)]
	public class ActivityInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
	}
}

namespace Android.Net
{
	public abstract partial class Uri
	{
		public static Uri FromFile (Java.IO.File file) => Parse (new System.Uri (file.AbsolutePath).AbsoluteUri);
	}
}

namespace Android.OS
{
	public static class Environment
	{
		public const string DirectoryPictures = "Pictures";
		public const string MediaMounted = "mounted";
		public const string MediaUnknown = "unknown";
		// A path whose folder exists on this machine is on mounted storage.
		public static string GetExternalStorageState (Java.IO.File path) => System.IO.Directory.Exists (System.IO.Path.GetDirectoryName (path.AbsolutePath)) ? MediaMounted : MediaUnknown;
	}
}

namespace Android.App
{
	public partial class Activity
	{
		public string Title { get; set; }
	}
}

namespace Android.Views
{
	public abstract partial class ViewGroup
	{
		// No layout pass: the size asked for is not kept.
		public void AddView (View child, int width, int height) => AddView (child);
	}
}
