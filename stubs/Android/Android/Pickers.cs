// Stand-in for the android.widget pickers, switches and lists and the android.view events the SafeZone main screen and its drawer call: values are set in memory, and changing them raises the code's listeners.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	using Android.Views;

	// A button with a checked state; setting Checked to a new value raises CheckedChange.
	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected CompoundButton (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		// A tap toggles the state, then runs the click handlers.
		public override bool PerformClick ()
		{
			Checked = !Checked;
			base.PerformClick ();
			return true;
		}
	}

	// A wheel of whole numbers between MinValue and MaxValue; the formatter gives each its text.
	[Register ("android/widget/NumberPicker", DoNotGenerateAcw = true)]
	public class NumberPicker : LinearLayout
	{
		int value;

		// The picker's text field, as the platform names it.
		readonly EditText mInputText;

		public NumberPicker (Context context) : base (context) { mInputText = new EditText (context); }
		public NumberPicker (Context context, IAttributeSet attrs) : base (context, attrs) { mInputText = new EditText (context); }
		public NumberPicker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public interface IFormatter : IJavaObject
		{
			string Format (int value);
		}

		public IFormatter Formatter { get; private set; }
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public int Value { get => value; set => this.value = Math.Min (Math.Max (value, MinValue), MaxValue); }

		public void SetFormatter (IFormatter formatter) => Formatter = formatter;
	}

	// Hour (0-23) and minute of a time of day; setting either tells the listener.
	[Register ("android/widget/TimePicker", DoNotGenerateAcw = true)]
	public class TimePicker : FrameLayout
	{
		int hour, minute;
		IOnTimeChangedListener listener;

		public TimePicker (Context context) : base (context) { }
		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TimePicker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public interface IOnTimeChangedListener : IJavaObject
		{
			void OnTimeChanged (TimePicker view, int hourOfDay, int minute);
		}

		public int Hour { get => hour; set { hour = value; listener?.OnTimeChanged (this, hour, minute); } }
		public int Minute { get => minute; set { minute = value; listener?.OnTimeChanged (this, hour, minute); } }

		public void SetOnTimeChangedListener (IOnTimeChangedListener onTimeChangedListener) => listener = onTimeChangedListener;
	}

	// A list of the adapter's rows; PerformItemClick is a tap on the row at that position.
	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AdapterView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context) { }
		public ListView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public BaseAdapter Adapter { get; set; }

		// The adapter's item at that position; null without an adapter or outside its rows.
		public Java.Lang.Object GetItemAtPosition (int position) => Adapter == null || position < 0 || position >= Adapter.Count ? null : Adapter.GetItem (position);
	}

	public abstract partial class AdapterView
	{
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		// A tap on the row at that position.
		public bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick == null)
				return false;
			lastClickedView = view; lastClickedPosition = position; lastClickedId = id;
			ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}
	}
}

namespace Android.Views
{
	public enum Keycode { DpadLeft = 21, Escape = 111 }

	public enum KeyEventActions { Down = 0, Up = 1 }

	public partial interface IMenu : IJavaObject
	{
	}

	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public class SurfaceView : View
	{
		public SurfaceView (Context context) : base (context) { }
		public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public SurfaceView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public partial class View
	{
		public bool SaveEnabled { get; set; } = true;
		public bool SaveFromParentEnabled { get; set; } = true;
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public Android.Views.Accessibility.EventTypes LastAccessibilityEvent { get; private set; }

		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public virtual void SendAccessibilityEvent (Android.Views.Accessibility.EventTypes eventType) => LastAccessibilityEvent = eventType;

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode) { Handled = handled; KeyCode = keyCode; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
		}

		// A key pressed while the view has focus; answers whether a handler took it.
		public event EventHandler<KeyEventArgs> KeyPress;

		public bool DispatchKey (Keycode keyCode)
		{
			var args = new KeyEventArgs (false, keyCode);
			KeyPress?.Invoke (this, args);
			return args.Handled;
		}

		public class LayoutChangeEventArgs : EventArgs
		{
			public LayoutChangeEventArgs (int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
			{
				Left = left; Top = top; Right = right; Bottom = bottom; OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
			}
			public int Left { get; }
			public int Top { get; }
			public int Right { get; }
			public int Bottom { get; }
			public int OldLeft { get; }
			public int OldTop { get; }
			public int OldRight { get; }
			public int OldBottom { get; }
		}

		public int Height { get; private set; }
		public int Width { get; private set; }

		// Lays the view out at the given bounds; listeners hear of a change in them.
		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		public void Layout (int left, int top, int right, int bottom)
		{
			var args = new LayoutChangeEventArgs (left, top, right, bottom, 0, 0, Width, Height);
			Width = right - left;
			Height = bottom - top;
			LayoutChange?.Invoke (this, args);
		}
	}
}

namespace Android.Views.Accessibility
{
	public enum EventTypes { ViewFocused = 8, ViewAccessibilityFocused = 32768 }
}

namespace Android.App
{
	using Android.OS;

	public partial class Activity
	{
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Android.Content.Intent data) { }
		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }
		public virtual bool OnCreateOptionsMenu (Android.Views.IMenu menu) => false;
	}
}

namespace Android.Media
{
	public enum RingerMode { Silent = 0, Vibrate = 1, Normal = 2 }

	// The ringer is in normal mode unless set otherwise.
	[Register ("android/media/AudioManager", DoNotGenerateAcw = true)]
	public class AudioManager : Java.Lang.Object
	{
		public RingerMode RingerMode { get; set; } = RingerMode.Normal;
	}
}
