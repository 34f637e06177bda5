// Stand-in for more of android.view, android.widget, android.graphics.drawable and android.R as the library calls them: an edit text with a caret, adapters, menu items, drawables read from files.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public EditText (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public int SelectionEnd { get; private set; }
		public void SetSelection (int index) => SelectionEnd = index;
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter : Java.Lang.Object
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Views
{
	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable
	{
		// A drawable holding the file's bytes; null when there is no such file.
		public static Drawable CreateFromPath (string pathName) => File.Exists (pathName) ? new FileDrawable (File.ReadAllBytes (pathName)) : null;

		internal sealed class FileDrawable : Drawable
		{
			public FileDrawable (byte [] bytes) { Bytes = bytes; }
			public byte [] Bytes { get; }
		}
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Android.Content.Res.Resources res, Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; }
		public Android.Graphics.Bitmap Bitmap { get; }
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
		}
	}
}
