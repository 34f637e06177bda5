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
		// As on a device, a grant outlives the process: grants are kept in the stand-in's own preferences store.
		static ISharedPreferences Granted => Application.Context.GetSharedPreferences ("granted_permissions", FileCreationMode.Private);

		/// <summary>
		/// The context argument is unused, and only permissions that went through
		/// RequestPermissions read as granted, whereas AndroidX asks the system for the app's real
		/// grant.
		/// </summary>
		public static Permission CheckSelfPermission (Context context, string permission)
			=> Granted.Contains (permission) ? Permission.Granted : Permission.Denied;

		internal static void Grant (IEnumerable<string> permissions)
		{
			var editor = Granted.Edit ();
			foreach (var permission in permissions)
				editor.PutString (permission, "granted");
			editor.Apply ();
		}

		public static int GetColor (Context context, int id) => context.GetColor (id);

		// The app's drawable resource of that id.
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => new ResourceDrawable (id);

		/// <summary>
		/// Keeps only the id and draws nothing, unlike AndroidX, whose GetDrawable loads the
		/// resource's image.
		/// </summary>
		sealed class ResourceDrawable : Android.Graphics.Drawables.Drawable
		{
			public ResourceDrawable (int id) { Id = id; }
			public int Id { get; }
		}
	}

	public static class IntentCompat
	{
		// The app's details screen, where its unused-app restrictions are switched.
		public static Intent CreateManageUnusedAppRestrictionsIntent (Context context, string packageName) =>
			new Intent (Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse ("package:" + packageName));
	}

	public static class PackageManagerCompat
	{
		// No app store here restricts unused apps: the status is FEATURE_NOT_AVAILABLE (1).
		public static Google.Common.Util.Concurrent.IListenableFuture GetUnusedAppRestrictionsStatus (Context context) =>
			AndroidX.Concurrent.Futures.CallbackToFutureAdapter.Completed (new Java.Lang.Integer (1));
	}
}

namespace AndroidX.Core.App
{
	using AndroidX.Core.Content;

	public static class ActivityCompat
	{
		/// <summary>
		/// Always false here, whereas AndroidX asks the system, which may answer true once the user
		/// has denied the permission.
		/// </summary>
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

			/// <summary>
			/// SetSmallIcon, SetOngoing, SetPriority, SetTicker and SetStyle ignore their arguments
			/// here, while AndroidX puts each into the built notification.
			/// </summary>
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetAutoCancel (bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Builder SetOngoing (bool ongoing) => this;
			public Builder SetPriority (int pri) => this;
			public Builder SetTicker (string tickerText) => this;
			public Builder SetStyle (Style style) => this;
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder AddAction (int icon, string title, PendingIntent intent) { notification.Actions.Add ((icon, title, intent)); return this; }
			/// <summary>
			/// Hands out the same Notification on every call, so setters called after Build still
			/// change it, whereas AndroidX builds a new Notification each time.
			/// </summary>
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

	// The platform dialog's behaviour: a built dialog keeps its title and message, its custom view above its buttons.
	[Register ("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Android.App.AlertDialog
	{
		protected AlertDialog (Context context) : base (context) { }
		/// <summary>
		/// The theme id is ignored here, whereas AndroidX styles the dialog with it.
		/// </summary>
		protected AlertDialog (Context context, int themeResId) : base (context) { }
		protected AlertDialog (Context context, bool cancelable, EventHandler cancelHandler) : base (context) { Cancelable = cancelable; }
		protected AlertDialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base (context) { Cancelable = cancelable; }
		protected AlertDialog (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public new class Builder : Java.Lang.Object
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
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton ((int) DialogButtonType.Neutral, text, handler); return this; }
			public Builder SetItems (string [] items, EventHandler<DialogClickEventArgs> handler) { dialog.Items = items; dialog.ItemHandler = handler; return this; }
			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener listener) { dialog.SetOnCancelListener (listener); return this; }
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
		public Bundle Arguments { get; set; }
		public Context Context => Activity;
		public Android.Content.Res.Resources Resources => Activity?.Resources;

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

namespace AndroidX.Preference
{
	// Only named by a using line; nothing is called.
	public static class PreferenceManager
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

namespace AndroidX.RecyclerView.Widget
{
	// Only named by a using line; nothing is called.
	public class RecyclerView
	{
	}
}

namespace AndroidX.Core.Content
{
	public class FileProvider : Java.Lang.Object
	{
		/// <summary>
		/// The file is not checked against the provider's configured paths, where AndroidX throws
		/// IllegalArgumentException for a file outside them, and its escaped absolute path goes
		/// into the URI in place of AndroidX's root name and relative path.
		/// </summary>
		public static Android.Net.Uri GetUriForFile (Android.Content.Context context, string authority, Java.IO.File file)
			=> Android.Net.Uri.Parse ("content://" + authority + "/" + System.Uri.EscapeDataString (file.AbsolutePath));
	}
}
