// Stand-in for android.app.AlertDialog, android.view.ContextThemeWrapper and android.content's dialog click arguments as the library calls them: a built dialog keeps its title, message and button handlers; Show marks it showing.
using System;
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
			OnStart ();
		}

		IDialogInterfaceOnDismissListener dismissListener;

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			OnStop ();
			dismissListener?.OnDismiss (this);
		}

		public void Cancel () => Dismiss ();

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

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder (Context context) { dialog = new AlertDialog (context); }

			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetMessage (string message) { dialog.Message = message; return this; }
			public Builder SetCancelable (bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.PositiveHandler = handler; return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.NegativeHandler = handler; return this; }
			public AlertDialog Create () => dialog;
			public AlertDialog Show () { dialog.Show (); return dialog; }
		}
	}
}
