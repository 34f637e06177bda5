// Stand-in for android.view and android.widget as the code calls them: a tree of views in memory; PerformClick and setting text raise the code's handlers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public enum WindowFeatures { NoTitle = 1 }

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		/// <summary>
		/// The attributes and style are ignored and only the context is kept, whereas Android
		/// applies them to the view.
		/// </summary>
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
		/// <summary>
		/// Leaves Context null, whereas the bindings' View reads it from the Java peer.
		/// </summary>
		public View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context Context { get; }
		public virtual int Id { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public Java.Lang.Object Tag { get; set; }
		public ViewGroup Parent { get; internal set; }
		public Android.Views.Animations.Animation Animation { get; set; }

		// Called once the inflater has added the view's children.
		protected virtual void OnFinishInflate () { }
		internal void FinishInflate () => OnFinishInflate ();

		// As in the bindings, the Click event is the view's click listener: adding a handler replaces a listener set before, and setting a listener drops the handlers.
		EventHandler click;

		public event EventHandler Click {
			add { click += value; clickListener = null; }
			remove { click -= value; }
		}

		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		IOnClickListener clickListener;

		public virtual void SetOnClickListener (IOnClickListener l)
		{
			clickListener = l;
			click = null;
		}

		public virtual bool PerformClick ()
		{
			if (click == null && clickListener == null)
				return false;
			click?.Invoke (this, EventArgs.Empty);
			clickListener?.OnClick (this);
			return true;
		}

		public virtual View FindViewById (int id) => Id == id ? this : null;

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ViewGroup (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual void AddView (View child)
		{
			children.Add (child);
			// Adds the child even when it already has a parent or is already here. Android throws
			// IllegalStateException for a child that already has a parent.
			child.Parent = this;
		}

		public virtual void RemoveView (View child)
		{
			// Clears Parent even when the child was not in this group, whereas Android leaves a
			// view that is not its child untouched.
			children.Remove (child);
			child.Parent = null;
		}

		public override View FindViewById (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public RelativeLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text) { Text = text; }
		public string Text { get; }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public TextView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public virtual string Text {
			get => text;
			set {
				text = Filter (value ?? "");
				TextChanged?.Invoke (this, new TextChangedEventArgs (text));
			}
		}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ImageView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}
	}
}

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public abstract partial class LayoutInflater : Java.Lang.Object
	{
		protected LayoutInflater (Context context) { Context = context; }
		protected LayoutInflater (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context Context { get; }
	}
}

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract partial class Animation : Java.Lang.Object
	{
	}
}
