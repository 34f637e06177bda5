// Stand-in for the android.widget inputs (check boxes, radio groups, spinners, array adapters, input filters), android.view touch, focus and measuring, android.graphics drawing and activity results as the SafeZone screens call them: values live in memory, and changing them raises the code's listeners.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	// A tap on a radio button in a group checks it through the group.
	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public override bool PerformClick ()
		{
			if (Parent is RadioGroup group) {
				group.Check (Id);
				return true;
			}
			return base.PerformClick ();
		}
	}

	// One of its radio buttons is checked at a time (-1: none); checking another raises CheckedChange.
	[Register ("android/widget/RadioGroup", DoNotGenerateAcw = true)]
	public class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioGroup (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public int CheckedRadioButtonId { get; private set; } = -1;

		public void Check (int id)
		{
			if (id != -1 && id == CheckedRadioButtonId)
				return;
			if (CheckedRadioButtonId != -1 && FindViewById (CheckedRadioButtonId) is CompoundButton old)
				old.Checked = false;
			if (id != -1 && FindViewById (id) is CompoundButton now)
				now.Checked = true;
			CheckedRadioButtonId = id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}

		public void ClearCheck () => Check (-1);
	}

	public abstract partial class AdapterView
	{
		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		/// <summary>
		/// The row view is passed as null; Android passes the view of the selected row.
		/// </summary>
		protected void OnItemSelected (int position, long id) => ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, null, position, id));
	}

	// A drop-down of the adapter's rows; the first row is selected once the adapter is set, and selecting another raises ItemSelected.
	[Register ("android/widget/Spinner", DoNotGenerateAcw = true)]
	public class Spinner : AdapterView
	{
		BaseAdapter adapter;

		public Spinner (Context context) : base (context) { }
		/// <summary>
		/// The attributes are ignored, so nothing set in layout XML reaches the spinner; Android
		/// applies them.
		/// </summary>
		public Spinner (Context context, IAttributeSet attrs) : base (context) { }
		public Spinner (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public BaseAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				// The first row is selected without raising ItemSelected; Android reports that
				// first selection to the listener after the next layout.
				SelectedItemPosition = adapter != null && adapter.Count > 0 ? 0 : -1;
			}
		}

		public int SelectedItemPosition { get; private set; } = -1;

		public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 ? adapter.GetItem (SelectedItemPosition) : null;

		public void SetSelection (int position)
		{
			if (adapter == null || position < 0 || position >= adapter.Count || position == SelectedItemPosition)
				return;
			SelectedItemPosition = position;
			OnItemSelected (position, adapter.GetItemId (position));
		}
	}

	// Rows of objects shown as their text in the given layout (or its text view).
	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter : BaseAdapter
	{
		readonly Context context;
		readonly int resource, textViewResourceId;
		protected readonly List<object> Items = new List<object> ();

		protected ArrayAdapter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		protected ArrayAdapter (Context context, int resource, int textViewResourceId, IEnumerable<object> objects)
		{
			this.context = context;
			this.resource = resource;
			this.textViewResourceId = textViewResourceId;
			if (objects != null)
				Items.AddRange (objects);
		}

		public int DropDownViewResource { get; private set; }

		public void SetDropDownViewResource (int resource) => DropDownViewResource = resource;

		public override int Count => Items.Count;

		public override Java.Lang.Object GetItem (int position) => Items [position] as Java.Lang.Object ?? new Java.Lang.String (Items [position]?.ToString ());

		public override long GetItemId (int position) => position;

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From (context).Inflate (resource, parent, false);
			// A row that is not a TextView, or that lacks the given id, gets no text here; Android
			// throws an exception in both cases instead.
			var text = textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView> (textViewResourceId);
			if (text != null)
				text.Text = Items [position]?.ToString ();
			return view;
		}
	}

	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public ArrayAdapter (Context context, int textViewResourceId) : base (context, textViewResourceId, 0, null) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId) : base (context, resource, textViewResourceId, null) { }
		public ArrayAdapter (Context context, int textViewResourceId, T [] objects) : base (context, textViewResourceId, 0, objects?.Cast<object> ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, T [] objects) : base (context, resource, textViewResourceId, objects?.Cast<object> ()) { }
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, 0, objects?.Cast<object> ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, objects?.Cast<object> ()) { }

		public new T GetItem (int position) => (T) Items [position];

		public int GetPosition (T item) => Items.IndexOf (item);

		public void Add (T item) { Items.Add (item); NotifyDataSetChanged (); }

		public void Clear () { Items.Clear (); NotifyDataSetChanged (); }
	}

	public partial class TextView
	{
		Android.Text.IInputFilter [] filters = new Android.Text.IInputFilter [0];

		public string Hint { get; set; }
		public Android.Text.InputTypes InputType { get; set; }
		/// <summary>
		/// This counts the newline-separated parts of the text; Android counts laid-out lines,
		/// wrapped lines included, and gives 0 before layout.
		/// </summary>
		public int LineCount => Text.Split ('\n').Length;

		public Android.Text.IInputFilter [] Filters => filters;

		/// <summary>
		/// Null becomes an empty filter list here; Android throws IllegalArgumentException on null.
		/// </summary>
		public void SetFilters (Android.Text.IInputFilter [] filters) => this.filters = filters ?? new Android.Text.IInputFilter [0];

		// New text replaces the whole old text; each filter may give a replacement (null keeps it).
		string Filter (string value)
		{
			foreach (var filter in filters ?? new Android.Text.IInputFilter [0]) {
				var replaced = filter.FilterFormatted (new Java.Lang.String (value), 0, value.Length, new Android.Text.SpannedString (text), 0, text.Length);
				if (replaced != null)
					value = replaced.ToString ();
			}
			return value;
		}
	}

	public partial class ImageView
	{
		public void SetImageBitmap (Android.Graphics.Bitmap bm) => Drawable = bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable (Context?.Resources, bm);
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3,
		TextVariationEmailAddress = 0x20, TextVariationPassword = 0x80,
		TextFlagCapSentences = 0x4000, TextFlagMultiLine = 0x20000, TextFlagNoSuggestions = 0x80000,
	}

	public interface ISpanned : Java.Lang.ICharSequence
	{
	}

	public interface IInputFilter : IJavaObject
	{
		Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}

	[Register ("android/text/SpannedString", DoNotGenerateAcw = true)]
	public sealed class SpannedString : Java.Lang.Object, ISpanned
	{
		readonly string value;
		public SpannedString (string value) { this.value = value ?? ""; }
		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public override string ToString () => value;
	}
}

namespace Android.Views
{
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	[Flags]
	public enum MetaKeyStates { None = 0 }

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int) 0x80000000) }

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		MotionEvent () { }

		public MotionEventActions Action { get; private set; }
		public MotionEventActions ActionMasked => (MotionEventActions) ((int) Action & 0xff);
		public float RawX { get; private set; }
		public float RawY { get; private set; }
		/// <summary>
		/// GetX is the same as RawX here; Android gives GetX relative to the view and RawX relative
		/// to the screen.
		/// </summary>
		public float GetX () => RawX;
		public float GetY () => RawY;

		/// <summary>
		/// The down time, event time and meta state are dropped; Android keeps them on the event.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) =>
			new MotionEvent { Action = action, RawX = x, RawY = y };
	}

	public partial class View
	{
		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		IOnTouchListener touchListener;

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		// As in the bindings, the Touch event is the view's touch listener.
		public event EventHandler<TouchEventArgs> Touch;

		// A touch goes to the listener (or the Touch handlers) first; what they leave goes to the view.
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			// The listener is asked even when the view is disabled; Android skips it unless the
			// view is enabled.
			if (touchListener?.OnTouch (this, e) == true)
				return true;
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		// What a screen reader is told of the view and what it may do with it; a delegate may change both.
		public class AccessibilityDelegate : Java.Lang.Object
		{
			public AccessibilityDelegate () { }
			public AccessibilityDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void OnInitializeAccessibilityNodeInfo (View host, Android.Views.Accessibility.AccessibilityNodeInfo info) => host.InitializeAccessibilityNodeInfo (info);

			/// <summary>
			/// Only Click is acted on here; Android's default also handles further actions such as
			/// focus and long click.
			/// </summary>
			public virtual bool PerformAccessibilityAction (View host, Android.Views.Accessibility.Action action, Android.OS.Bundle args) =>
				action == Android.Views.Accessibility.Action.Click && host.PerformClick ();
		}

		AccessibilityDelegate accessibilityDelegate;

		public void SetAccessibilityDelegate (AccessibilityDelegate @delegate) => accessibilityDelegate = @delegate;

		void InitializeAccessibilityNodeInfo (Android.Views.Accessibility.AccessibilityNodeInfo info)
		{
			info.ContentDescription = ContentDescription;
			// Click is offered for any enabled view here; Android offers it only when the view is
			// also clickable, and lists further actions such as focus.
			if (Enabled)
				info.ActionList.Add (new Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction ((int) Android.Views.Accessibility.Action.Click, null));
		}

		// The node a screen reader reads for the view.
		public Android.Views.Accessibility.AccessibilityNodeInfo CreateAccessibilityNodeInfo ()
		{
			var info = new Android.Views.Accessibility.AccessibilityNodeInfo ();
			if (accessibilityDelegate != null)
				accessibilityDelegate.OnInitializeAccessibilityNodeInfo (this, info);
			else
				InitializeAccessibilityNodeInfo (info);
			return info;
		}

		public bool PerformAccessibilityAction (Android.Views.Accessibility.Action action, Android.OS.Bundle arguments) =>
			accessibilityDelegate != null
				? accessibilityDelegate.PerformAccessibilityAction (this, action, arguments)
				: action == Android.Views.Accessibility.Action.Click && PerformClick ();

		/// <summary>
		/// Always false here; Android's default returns true for clickable views and performs the
		/// click when the touch ends.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e) => false;

		public Android.Content.Res.Resources Resources => Context?.Resources;

		public static class MeasureSpec
		{
			public static int GetSize (int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked((int) 0xc0000000));
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int) mode;
		}

		int? measuredWidth, measuredHeight;

		// What the view measured itself at; before that, its laid-out size.
		public int MeasuredWidth => measuredWidth ?? Width;
		/// <summary>
		/// Android's measured width and height are 0 until the first measure.
		/// </summary>
		public int MeasuredHeight => measuredHeight ?? Height;

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		/// <summary>
		/// The spec size is taken in every mode; Android's default measure uses the suggested
		/// minimum size when the mode is Unspecified.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) =>
			SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			this.measuredWidth = measuredWidth;
			this.measuredHeight = measuredHeight;
		}

		public virtual void Draw (Android.Graphics.Canvas canvas) => OnDraw (canvas);

		protected virtual void OnDraw (Android.Graphics.Canvas canvas) { }

		// Redraws the view at once onto a fresh canvas.
		public void Invalidate () => Draw (new Android.Graphics.Canvas ());
	}

	public abstract partial class LayoutInflater
	{
		public static LayoutInflater FromContext (Context context) => From (context);
	}

	public abstract partial class ViewGroup
	{
		public bool DisallowInterceptTouchEvent { get; private set; }

		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept) => DisallowInterceptTouchEvent = disallowIntercept;
	}
}

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags { AntiAlias = 1 }


	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }

		public Paint () { }
		public Paint (PaintFlags flags) { Flags = flags; }

		public PaintFlags Flags { get; set; }
		public Style PaintStyle { get; private set; }
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }

		public void SetStyle (Style style) => PaintStyle = style;
		public void SetARGB (int a, int r, int g, int b) => Color = new Color (r, g, b, a);
	}

	// What is drawn is kept as a list of the arcs (nothing reaches a screen).
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public class Canvas : Java.Lang.Object
	{
		public sealed record Arc (RectF Oval, float StartAngle, float SweepAngle, bool UseCenter, Paint Paint);

		public List<Arc> Arcs { get; } = new List<Arc> ();

		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) => Arcs.Add (new Arc (oval, startAngle, sweepAngle, useCenter, paint));
	}
}

namespace Android.Content.Res
{
	using System.Xml.Linq;

	internal static partial class AppResources
	{
		// A dimension from values/dimens.xml ("2dp", "14sp", "3px"), in pixels at a density of 1.
		public static float GetDimension (Context context, int resId)
		{
			var name = NameOf (context, "Dimension", resId)
				?? throw new ResourcesNotFoundException ($"Dimension resource ID #0x{resId:x}");
			var value = Load (context, "values/dimens.xml")?.Root?.Elements ("dimen").FirstOrDefault (e => (string) e.Attribute ("name") == name)
				?? throw new ResourcesNotFoundException ($"No dimension named {name}.");
			return float.Parse (value.Value.Trim ().TrimEnd ('d', 'i', 'p', 's', 'x'), CultureInfo.InvariantCulture);
		}
	}

	public partial class Resources
	{
		public float GetDimension (int id) => AppResources.GetDimension (context, id);
	}
}

namespace Android.App
{
	using Android.OS;

	public partial class Activity
	{
		public Application Application => Application.Context as Application;

		Activity resultTo;
		int resultRequestCode = -1;
		Result resultCode = Result.Canceled;
		Android.Content.Intent resultData;

		internal void ForResult (Activity caller, int requestCode)
		{
			resultTo = caller;
			resultRequestCode = requestCode;
		}

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Android.Content.Intent data)
		{
			this.resultCode = resultCode;
			resultData = data;
		}

		// Once finished, an activity started for a result gives it back to the one that started it.
		void DeliverResult ()
		{
			var caller = resultTo;
			resultTo = null;
			if (caller != null && resultRequestCode >= 0)
				caller.OnActivityResult (resultRequestCode, resultCode, resultData);
		}

		// Another intent for the running activity; it is handed over as it is.
		protected virtual void OnNewIntent (Android.Content.Intent intent) { }
	}
}

namespace Android.Content
{
	public partial class Intent
	{
		public string DataString => Data?.ToString ();
	}
}

namespace Android.Systems
{
	// Only named by a using line; nothing is called.
	public static class Os
	{
	}
}

namespace Java.Lang
{
	public class ArrayIndexOutOfBoundsException : RuntimeException
	{
		public ArrayIndexOutOfBoundsException () { }
		public ArrayIndexOutOfBoundsException (string message) : base (message) { }
		public ArrayIndexOutOfBoundsException (int index) : base ($"Array index out of range: {index}") { }
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	// The screen's metrics; this one has the baseline density (160 dpi: one pixel per dp).
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 1;
		public float ScaledDensity { get; set; } = 1;
		public float Xdpi { get; set; } = 160;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}

	public static class TypedValue
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch {
			ComplexUnitType.Dip => value * metrics.Density,
			ComplexUnitType.Sp => value * metrics.ScaledDensity,
			ComplexUnitType.Pt => value * metrics.Xdpi / 72,
			ComplexUnitType.In => value * metrics.Xdpi,
			ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
			_ => value,
		};
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
	}
}

namespace Android.Graphics
{
	public static partial class BitmapFactory
	{
		// The file's bytes as they are; no file, no bitmap.
		public static Bitmap DecodeFile (string pathName) => System.IO.File.Exists (pathName) ? DecodeByteArray (System.IO.File.ReadAllBytes (pathName), 0, (int) new System.IO.FileInfo (pathName).Length) : null;
	}
}

namespace Android.Views.Accessibility
{
	public enum Action { Focus = 1, Click = 16, LongClick = 32 }

	[Register ("android/view/accessibility/AccessibilityNodeInfo", DoNotGenerateAcw = true)]
	public class AccessibilityNodeInfo : Java.Lang.Object
	{
		public string ContentDescription { get; set; }
		public IList<AccessibilityAction> ActionList { get; } = new List<AccessibilityAction> ();

		public sealed class AccessibilityAction : Java.Lang.Object
		{
			public AccessibilityAction (int actionId, string label) { Id = actionId; Label = label; }
			public int Id { get; }
			public string Label { get; }
		}
	}
}
