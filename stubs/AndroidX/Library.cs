// Stand-in for the AndroidX parts the library calls (core compat helpers, notifications, app-compat toolbar and dialog, dialog fragments, work and futures): permissions are granted when requested, as a consenting user would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		static readonly HashSet<string> granted = new HashSet<string> ();

		public static Permission CheckSelfPermission (Context context, string permission)
		{
			lock (granted)
				return granted.Contains (permission) ? Permission.Granted : Permission.Denied;
		}

		internal static void Grant (IEnumerable<string> permissions)
		{
			lock (granted)
				granted.UnionWith (permissions);
		}
	}
}

namespace AndroidX.Core.App
{
	using AndroidX.Core.Content;

	public static class ActivityCompat
	{
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) => false;

		// The user grants what is asked; the result reaches the activity on the main looper, as on a device.
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
		{
			ContextCompat.Grant (permissions);
			var results = permissions.Select (p => Permission.Granted).ToArray ();
			new Handler (Looper.MainLooper).Post (() => activity.OnRequestPermissionsResult (requestCode, permissions, results));
		}
	}

	public static class NotificationCompat
	{
		public abstract class Style : Java.Lang.Object
		{
		}

		public class BigTextStyle : Style
		{
			public string Text { get; private set; }
			public BigTextStyle BigText (string cs) { Text = cs; return this; }
		}

		// Collects what the notification shows; Build hands it over as a Notification.
		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId) { notification.ChannelId = channelId; }

			public Builder SetSmallIcon (int icon) => this;
			public Builder SetAutoCancel (bool autoCancel) => this;
			public Builder SetOngoing (bool ongoing) => this;
			public Builder SetPriority (int pri) => this;
			public Builder SetTicker (string tickerText) => this;
			public Builder SetStyle (Style style) => this;
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Notification Build () => notification;
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	using Android.Util;

	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Toolbar (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace AndroidX.AppCompat.App
{
	public partial class AppCompatActivity
	{
		public AndroidX.AppCompat.Widget.Toolbar SupportToolbar { get; private set; }

		public virtual void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			SupportToolbar = toolbar;
			SupportActionBar = toolbar == null ? null : new ActionBar (toolbar);
		}
	}

	// Same as the platform dialog: a built dialog keeps its title, message and button handlers.
	[Register ("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Android.App.Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
		protected AlertDialog (Context context, int themeResId) : base (context) { }
		protected AlertDialog (Context context, bool cancelable, EventHandler cancelHandler) : base (context) { Cancelable = cancelable; }
		protected AlertDialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base (context) { Cancelable = cancelable; }
		protected AlertDialog (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Title { get; set; }
		public string Message { get; set; }
		public EventHandler<DialogClickEventArgs> PositiveHandler { get; set; }
		public EventHandler<DialogClickEventArgs> NegativeHandler { get; set; }

		// The dialog's window: the custom view above its buttons.
		Android.Widget.LinearLayout window;
		readonly Dictionary<int, Android.Widget.Button> buttons = new Dictionary<int, Android.Widget.Button> ();

		Android.Widget.LinearLayout Window ()
		{
			if (window == null)
				SetContentView (window = new Android.Widget.LinearLayout (Context));
			return window;
		}

		public override void SetTitle (string title) => Title = title;

		public void SetView (Android.Views.View view) => Window ().AddView (view);

		// A button tap calls its handler and dismisses the dialog, unless the code puts its own click handler on the button.
		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Android.Widget.Button (Context) { Text = text };
			button.SetOnClickListener (new ButtonListener (this, whichButton, handler));
			buttons [whichButton] = button;
			Window ().AddView (button);
		}

		public Android.Widget.Button GetButton (int whichButton) => buttons.TryGetValue (whichButton, out var button) ? button : null;

		sealed class ButtonListener : Java.Lang.Object, Android.Views.View.IOnClickListener
		{
			readonly AlertDialog dialog;
			readonly int which;
			readonly EventHandler<DialogClickEventArgs> handler;

			public ButtonListener (AlertDialog dialog, int which, EventHandler<DialogClickEventArgs> handler) { this.dialog = dialog; this.which = which; this.handler = handler; }

			public void OnClick (Android.Views.View v)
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
			public Builder SetTitle (int titleId) => SetTitle (context.GetString (titleId));
			public Builder SetMessage (string message) { dialog.Message = message; return this; }
			public Builder SetMessage (int messageId) => SetMessage (context.GetString (messageId));
			public Builder SetCancelable (bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetView (Android.Views.View view) { dialog.SetView (view); return this; }
			public Builder SetView (int layoutResId) => SetView (LayoutInflater.From (context).Inflate (layoutResId, null));
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.PositiveHandler = handler; dialog.SetButton ((int) DialogButtonType.Positive, text, handler); return this; }
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (context.GetString (textId), handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.NegativeHandler = handler; dialog.SetButton ((int) DialogButtonType.Negative, text, handler); return this; }
			public AlertDialog Create () => dialog;
			public AlertDialog Show () { dialog.Show (); return dialog; }
		}
	}
}

namespace AndroidX.AppCompat.View
{
	[Register ("androidx/appcompat/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper (Context @base, int themeResId) : base (@base) { }
	}
}

namespace AndroidX.Fragment.App
{
	public partial class Fragment
	{
		public FragmentActivity Activity { get; internal set; }
		public Context Context => Activity;

		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }

		public void StartActivity (Intent intent) => Activity.StartActivity (intent);
	}

	// Show creates the dialog and shows it; the dialog's dismissal, by a button or by Dismiss, reaches OnDismiss.
	[Register ("androidx/fragment/app/DialogFragment", DoNotGenerateAcw = true)]
	public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
	{
		public Android.App.Dialog Dialog { get; private set; }

		public virtual Android.App.Dialog OnCreateDialog (Bundle savedInstanceState) => new Android.App.Dialog (Activity);

		public void Show (FragmentManager manager, string tag)
		{
			Activity = manager.Activity;
			Tag = tag;
			OnCreate (null);
			Dialog = OnCreateDialog (null);
			Dialog.SetOnDismissListener (this);
			Dialog.Show ();
		}

		public virtual void Dismiss () => Dialog?.Dismiss ();

		public virtual void OnDismiss (IDialogInterface dialog) { }

		public DialogFragment () { }
		public DialogFragment (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public int Style { get; private set; }
		public int Theme { get; private set; }

		public void SetStyle (int style, int theme) { Style = style; Theme = theme; }
	}
}

namespace AndroidX.Core.Location
{
	// Only named by a using line; nothing is called.
	public static class LocationManagerCompat
	{
	}
}

namespace AndroidX.Lifecycle
{
	// Only named by a using line; nothing is called.
	public interface ILifecycleOwner : IJavaObject
	{
	}
}
