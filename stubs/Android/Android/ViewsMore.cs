// Stand-in for more of android.view, android.widget, android.graphics.drawable, android.animation and android.R as the library calls them: an edit text with a caret, adapters, menu items, drawables read from files.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public EditText (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public int SelectionEnd { get; private set; }
		/// <summary>
		/// Stores any index without a range check, whereas Android throws IndexOutOfBoundsException
		/// for an index beyond the text's length.
		/// </summary>
		public void SetSelection (int index) => SelectionEnd = index;
	}

	public enum ToastLength { Short = 0, Long = 1 }

	// A toast shows its text for a while; one is on screen at a time, the last shown.
	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object
	{
		Toast (string text, ToastLength duration) { Text = text; Duration = duration; }

		public string Text { get; }
		public ToastLength Duration { get; }

		public static Toast Showing { get; private set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text, duration);
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (context.GetString (resId), duration);

		public virtual void Show () => Showing = this;
	}

	public partial class TextView
	{
		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

		/// <summary>
		/// The buffer type is ignored, and the text goes through the Text setter like any other.
		/// </summary>
		public void SetText (string text, BufferType type) => Text = text;
		public void SetText (int resid) => Text = Context.GetString (resid);
		public void SetText (int resid, BufferType type) => SetText (resid);

		// The keyboard's action key (Done, Go…) on this field raises EditorAction.
		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId) { Handled = handled; ActionId = actionId; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
		}

		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>
		/// Only raises the event, whereas Android also runs the action's default, such as moving
		/// focus or closing the keyboard, when no handler consumes it.
		/// </summary>
		public void OnEditorAction (Android.Views.InputMethods.ImeAction actionCode) => EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode));

		// How the text is shown (a password as bullets); the text itself stays as typed.
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
	}

	public partial class ImageView
	{
		public int ImageResource { get; private set; }
		/// <summary>
		/// Only records the id, so Drawable keeps what SetImageDrawable set, whereas Android
		/// replaces the shown drawable with the resource's.
		/// </summary>
		public void SetImageResource (int resId) => ImageResource = resId;
		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
		public void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable) => Drawable = drawable;
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public class ProgressBar : Android.Views.View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual int Progress { get; set; }
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter : Java.Lang.Object
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public abstract int Count { get; }
		public virtual int ViewTypeCount => 1;
		public virtual bool AreAllItemsEnabled () => true;
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public virtual int GetItemViewType (int position) => 0;
		public abstract Android.Views.View GetView (int position, Android.Views.View convertView, Android.Views.ViewGroup parent);
		public virtual bool IsEnabled (int position) => true;

		// The list showing the adapter reads it again when told its data changed.
		public event EventHandler DataSetChanged;
		public void NotifyDataSetChanged () => DataSetChanged?.Invoke (this, EventArgs.Empty);
	}
}

namespace Android.Views
{
	public partial interface IMenuItem : IJavaObject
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
		/// <summary>
		/// The resources are ignored, whereas Android takes the bitmap's target density from them.
		/// </summary>
		public BitmapDrawable (Android.Content.Res.Resources res, Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; }
		public Android.Graphics.Bitmap Bitmap { get; }
	}
}

namespace Android
{
	public static partial class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
			public const int Progress = 16908301;
		}
	}
}

namespace Android.Text.Method
{
	public interface ITransformationMethod
	{
	}

	[Register ("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction { ImeNull = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }

	[Flags]
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	// The soft keyboard: there is none on screen, so hiding it only answers whether it was shown.
	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}

namespace Android.Animation
{
	// Only named by a using line; nothing is called.
	public abstract class Animator : Java.Lang.Object
	{
	}
}
