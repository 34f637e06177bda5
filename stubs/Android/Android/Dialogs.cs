// Stand-in for android.app.AlertDialog, android.view.ContextThemeWrapper and android.content's dialog click arguments as the library calls them: a built dialog keeps its title, message and button handlers; Show marks it showing.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Content
{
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
		public ContextThemeWrapper (Context @base, int themeResId) { BaseContext = @base; }
		public Context BaseContext { get; }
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
		public virtual void Show () => IsShowing = true;
		public virtual void Dismiss () => IsShowing = false;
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
