// Stand-in for android.app.AlertDialog, android.view.ContextThemeWrapper and android.content's dialog click arguments as the library calls them: a built dialog keeps its title, message and button handlers; Show marks it showing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Content
{
	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper (Context @base, int themeResId) : base (@base) { }
	}
}

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog (Context context) { Context = context; }
		protected Dialog (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context Context { get; }
		public Activity OwnerActivity { get; set; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; set; } = true;
		public bool CanceledOnTouchOutside { get; private set; } = true;

		public void SetCanceledOnTouchOutside (bool cancel) => CanceledOnTouchOutside = cancel;
		public void SetCancelable (bool flag) => Cancelable = flag;
		public virtual void SetTitle (string title) { }

		bool created;
		Android.Views.View contentView;

		static readonly List<Dialog> showing = new List<Dialog> ();

		// The dialogs on screen, oldest first, as the user sees them: the front activity's and those of no activity; another activity's dialogs are in its window, hidden until it is back in front (a finished one's leave with it), as on a device.
		public static IReadOnlyList<Dialog> Showing { get { lock (showing) return showing.Where (d => Owner (d.Context) is not { } owner || owner == Activity.Front).ToArray (); } }

		static Activity Owner (Context context) => context as Activity ?? (context is ContextWrapper wrapper && wrapper.BaseContext != null ? Owner (wrapper.BaseContext) : null);

		// The first Show creates the dialog; each Show starts it and each Dismiss stops it, as on a device.
		public virtual void Show ()
		{
			if (IsShowing)
				return;
			if (!created) {
				created = true;
				OnCreate (null);
			}
			IsShowing = true;
			lock (showing)
				showing.Add (this);
			OnStart ();
			showListener?.OnShow (this);
		}

		IDialogInterfaceOnShowListener showListener;

		public void SetOnShowListener (IDialogInterfaceOnShowListener listener) => showListener = listener;

		IDialogInterfaceOnDismissListener dismissListener;

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (showing)
				showing.Remove (this);
			OnStop ();
			dismissListener?.OnDismiss (this);
		}

		public event EventHandler CancelEvent;

		IDialogInterfaceOnCancelListener cancelListener;

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => cancelListener = listener;

		public void Cancel ()
		{
			CancelEvent?.Invoke (this, EventArgs.Empty);
			cancelListener?.OnCancel (this);
			Dismiss ();
		}

		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnStop () { }

		// Back cancels a cancelable dialog.
		public virtual void OnBackPressed ()
		{
			if (Cancelable)
				Cancel ();
		}

		public Android.Views.LayoutInflater LayoutInflater => Android.Views.LayoutInflater.From (Context);

		public virtual void SetContentView (Android.Views.View view) => contentView = view;

		public virtual Android.Views.View FindViewById (int id) => contentView?.FindViewById (id);

		public T FindViewById<T> (int id) where T : Android.Views.View => FindViewById (id) as T;
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
		protected AlertDialog (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Title { get; set; }
		public string Message { get; set; }
		public EventHandler<DialogClickEventArgs> PositiveHandler { get; set; }
		public EventHandler<DialogClickEventArgs> NegativeHandler { get; set; }
		// A list dialog's items and the handler a tap on one calls with its index.
		public string [] Items { get; set; }
		public EventHandler<DialogClickEventArgs> ItemHandler { get; set; }

		// The dialog's window: the custom view above its buttons.
		global::Android.Widget.LinearLayout window;
		readonly Dictionary<int, global::Android.Widget.Button> buttons = new Dictionary<int, global::Android.Widget.Button> ();

		global::Android.Widget.LinearLayout Window ()
		{
			if (window == null)
				SetContentView (window = new global::Android.Widget.LinearLayout (Context));
			return window;
		}

		public override void SetTitle (string title) => Title = title;

		public void SetView (global::Android.Views.View view) => Window ().AddView (view);

		// A button tap calls its handler and dismisses the dialog, unless the code puts its own click handler on the button.
		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new global::Android.Widget.Button (Context) { Text = text };
			button.SetOnClickListener (new ButtonListener (this, whichButton, handler));
			buttons [whichButton] = button;
			Window ().AddView (button);
		}

		public global::Android.Widget.Button GetButton (int whichButton) => buttons.TryGetValue (whichButton, out var button) ? button : null;

		sealed class ButtonListener : Java.Lang.Object, global::Android.Views.View.IOnClickListener
		{
			readonly AlertDialog dialog;
			readonly int which;
			readonly EventHandler<DialogClickEventArgs> handler;

			public ButtonListener (AlertDialog dialog, int which, EventHandler<DialogClickEventArgs> handler) { this.dialog = dialog; this.which = which; this.handler = handler; }

			public void OnClick (global::Android.Views.View v)
			{
				handler?.Invoke (dialog, new DialogClickEventArgs (which));
				dialog.Dismiss ();
			}
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;
			readonly Context context;

			public Builder (Context context) { this.context = context; dialog = new AlertDialog (context); }

			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetMessage (string message) { dialog.Message = message; return this; }
			public Builder SetCancelable (bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetView (global::Android.Views.View view) { dialog.SetView (view); return this; }
			public Builder SetView (int layoutResId) => SetView (global::Android.Views.LayoutInflater.From (context).Inflate (layoutResId, null));
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.PositiveHandler = handler; dialog.SetButton ((int) DialogButtonType.Positive, text, handler); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.NegativeHandler = handler; dialog.SetButton ((int) DialogButtonType.Negative, text, handler); return this; }
			public AlertDialog Create () => dialog;
			public AlertDialog Show () { dialog.Show (); return dialog; }
		}
	}
}
