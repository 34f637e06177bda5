// Stand-in for more of android.content and android.content.pm/res as the library calls them: system services by name, receivers kept in a list, services started in-process, shared preferences in a file under the app's data folder; the other apps of the phone (dialer, messaging, browser) answer intents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0 }

	[Flags]
	public enum ActivityFlags { NewDocument = 0x00080000, SingleTop = 0x20000000, ClearTop = 0x04000000, NewTask = 0x10000000, GrantReadUriPermission = 1, GrantWriteUriPermission = 2 }

	public abstract partial class Context
	{
		public const string AccessibilityService = "accessibility";
		public const string AudioService = "audio";
		public const string BluetoothService = "bluetooth";
		public const string CameraService = "camera";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string TelecomService = "telecom";
		public const string TelephonyService = "phone";
		public const string VibratorService = "vibrator";
		public const string WifiService = "wifi";

		static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object> ();
		static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)> ();
		static readonly Dictionary<Type, Android.App.Service> runningServices = new Dictionary<Type, Android.App.Service> ();

		// One manager per name for the whole process, as the platform hands out.
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (systemServices) {
				if (!systemServices.TryGetValue (name, out var service)) {
					service = CreateSystemService (name);
					if (service != null)
						systemServices [name] = service;
				}
				return service;
			}
		}

		static Java.Lang.Object CreateSystemService (string name)
		{
			switch (name) {
			case AccessibilityService: return new Android.Views.Accessibility.AccessibilityManager ();
			case AudioService: return new Android.Media.AudioManager ();
			case BluetoothService: return new Android.Bluetooth.BluetoothManager ();
			case CameraService: return new Android.Hardware.Camera2.CameraManager ();
			case ConnectivityService: return new Android.Net.ConnectivityManager ();
			case InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case LocationService: return new Android.Locations.LocationManager ();
			case NotificationService: return new NotificationManager ();
			case PowerService: return new PowerManager ();
			case TelecomService: return new Android.Telecom.TelecomManager ();
			case TelephonyService: return new Android.Telephony.TelephonyManager ();
			case VibratorService: return new Vibrator ();
			case WifiService: return new Android.Net.Wifi.WifiManager ();
			case "jobscheduler": return new Android.App.Job.JobScheduler ();
			default: return null;
			}
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			// Always returns null, where Android returns the last sticky broadcast that matches
			// the filter, such as the battery state for ActionBatteryChanged.
			lock (receivers)
				receivers.Add ((receiver, filter));
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.receiver == receiver);
		}

		// Delivers the intent to each registered receiver whose filter names its action.
		public virtual void SendBroadcast (Intent intent)
		{
			// Receivers run at once on the sending thread, before SendBroadcast returns, where
			// Android delivers broadcasts later on the main thread. A filter matches on its one
			// action alone.
			List<BroadcastReceiver> matching;
			lock (receivers)
				matching = receivers.FindAll (r => r.filter.Action == intent.Action).ConvertAll (r => r.receiver);
			foreach (var receiver in matching)
				receiver.OnReceive (this, intent);
		}

		// Creates the service the intent names once, then hands it each start command.
		public virtual ComponentName StartService (Intent intent)
		{
			if (intent?.Component == null || !typeof (Android.App.Service).IsAssignableFrom (intent.Component))
				return null;
			Android.App.Service service;
			bool created = false;
			lock (runningServices) {
				if (!runningServices.TryGetValue (intent.Component, out service)) {
					service = (Android.App.Service) Activator.CreateInstance (intent.Component);
					runningServices [intent.Component] = service;
					created = true;
				}
			}
			if (created)
				service.OnCreate ();
			// The flags are always 0 and the start id always 1, where Android gives each start a
			// new id. OnCreate and OnStartCommand run on the calling thread, where Android runs
			// them later on the main thread.
			service.OnStartCommand (intent, 0, 1);
			return new ComponentName (this, Java.Lang.Class.FromType (intent.Component));
		}

		/// <summary>
		/// Nothing checks that the service then calls StartForeground, which Android enforces
		/// within a time limit.
		/// </summary>
		public virtual ComponentName StartForegroundService (Intent intent) => StartService (intent);

		public virtual bool StopService (Intent intent)
		{
			Android.App.Service service;
			lock (runningServices) {
				if (intent?.Component == null || !runningServices.Remove (intent.Component, out service))
					return false;
			}
			service.OnDestroy ();
			if (service.ForegroundNotification != null)
				((NotificationManager) GetSystemService (NotificationService)).Cancel (service.ForegroundId);
			return true;
		}

		Android.Content.Res.Resources resources;

		public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager ();
		public virtual Android.Content.Res.Resources Resources => resources ??= new Android.Content.Res.Resources (this);

		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();

		public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager ();

		public virtual string GetString (int resId) => Android.Content.Res.AppResources.GetString (this, resId);

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Open (name);
	}

	public partial class Intent
	{
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionLocaleChanged = "android.intent.action.LOCALE_CHANGED";
		public const string ActionPhoneStateChanged = "android.intent.action.PHONE_STATE";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (string action, Android.Net.Uri uri) : this (action) { Data = uri; }

		public Android.Net.Uri Data { get; set; }
		public ActivityFlags Flags { get; set; }

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetClass (Context packageContext, Type type) { Component = type; return this; }
	}

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter (string action) { Action = action; }
		public string Action { get; }
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context context, Java.Lang.Class cls) { PackageName = context?.PackageName; Class = cls; }
		public string PackageName { get; }
		public new Java.Lang.Class Class { get; }
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		// Nothing is stored here: queries find no rows.
		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) => null;
		public int Delete (Android.Net.Uri url, string where, string [] selectionArgs) => 0;
	}

	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id) => Android.Net.Uri.Parse (contentUri + "/" + id);
	}

	public interface ISharedPreferences : IJavaObject
	{
		bool Contains (string key);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
		void Apply ();
		bool Commit ();
	}

	// One JSON file per preferences name; edits are written when applied or committed.
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly Dictionary<string, string> values;

		SharedPreferences (string path)
		{
			this.path = path;
			// Stored as JSON, where Android keeps an XML file under the app's data folder.
			values = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (path)) : new Dictionary<string, string> ();
		}

		internal static SharedPreferences Open (string name)
		{
			lock (open) {
				if (!open.TryGetValue (name, out var preferences)) {
					var folder = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.LocalApplicationData), Application.Context?.PackageName ?? "app", "shared_prefs");
					open [name] = preferences = new SharedPreferences (Path.Combine (folder, name + ".json"));
				}
				return preferences;
			}
		}

		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public string GetString (string key, string defValue) { lock (values) return values.TryGetValue (key, out var v) ? v : defValue; }
		public ISharedPreferencesEditor Edit () => new Editor (this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences owner;
			readonly List<(string key, string value, bool remove)> edits = new List<(string, string, bool)> ();

			public Editor (SharedPreferences owner) { this.owner = owner; }
			public ISharedPreferencesEditor PutString (string key, string value) { edits.Add ((key, value, false)); return this; }
			public ISharedPreferencesEditor Remove (string key) { edits.Add ((key, null, true)); return this; }
			/// <summary>
			/// Writes to disk at once on the calling thread, where Android's Apply updates memory
			/// and writes the file in the background.
			/// </summary>
			public void Apply () => Commit ();

			public bool Commit ()
			{
				lock (owner.values) {
					foreach (var (key, value, remove) in edits) {
						if (remove)
							owner.values.Remove (key);
						else
							owner.values [key] = value;
					}
					Directory.CreateDirectory (Path.GetDirectoryName (owner.path));
					File.WriteAllText (owner.path, JsonSerializer.Serialize (owner.values));
				}
				edits.Clear ();
				return true;
			}
		}
	}
}

namespace Android.Preferences
{
	using Android.Content;

	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) => context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private);
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		bool IsAfterLast { get; }
		int Count { get; }
		int ColumnCount { get; }
		bool IsNull (int columnIndex);
		bool MoveToFirst ();
		bool MoveToNext ();
		int GetColumnIndex (string columnName);
		string GetString (int columnIndex);
		int GetInt (int columnIndex);
		void Close ();
	}
}

namespace Android.Content.Res
{
	[Flags]
	public enum ScreenLayout { SizeSmall = 1, SizeNormal = 2, SizeLarge = 3, SizeXlarge = 4, SizeMask = 15 }

	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public sealed class Configuration : Java.Lang.Object
	{
		/// <summary>
		/// Always SizeNormal; nothing sets the screen size.
		/// </summary>
		public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
	}

	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		readonly Context context;

		internal Resources (Context context) { this.context = context; }

		public Configuration Configuration { get; } = new Configuration ();

		// The app's strings, as the context's own GetString reads them.
		public string GetString (int id) => AppResources.GetString (context, id);
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum PackageInfoFlags { MatchDefaultOnly = 0x00010000 }

	public enum ForegroundService { Location = 8, TypeLocation = 8 }

	[Register ("android/content/pm/ResolveInfo", DoNotGenerateAcw = true)]
	public class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo { get; set; }
	}

	// The phone's own apps beside this one: a dialer (tel:), messaging (sms:, smsto:, mms:) and a browser (http:, https:); no camera app.
	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		static readonly (string Package, string [] Actions, string [] Schemes) [] otherApps = {
			("com.android.dialer", new [] { Intent.ActionCall, Intent.ActionDial, Intent.ActionView }, new [] { "tel" }),
			("com.android.messaging", new [] { Intent.ActionSendto, Intent.ActionView }, new [] { "sms", "smsto", "mms" }),
			("com.android.browser", new [] { Intent.ActionView }, new [] { "http", "https" }),
		};

		// The activities of the other apps whose filter takes the intent's action and the scheme of its data.
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			var data = intent?.Data?.ToString ();
			var scheme = data == null || data.IndexOf (':') < 0 ? null : data.Substring (0, data.IndexOf (':')).ToLowerInvariant ();
			return otherApps.Where (x => System.Array.IndexOf (x.Actions, intent?.Action) >= 0 && System.Array.IndexOf (x.Schemes, scheme) >= 0)
				.Select (x => new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = x.Package } }).ToList ();
		}
		/// <summary>
		/// Always null, even for an intent that QueryIntentActivities matches; Android would return
		/// the activity the intent resolves to.
		/// </summary>
		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags) => null;

		public const string FeatureCameraFlash = "android.hardware.camera.flash";
		public const string FeatureCamera = "android.hardware.camera";

		// The device here has no camera, flash or other optional hardware.
		public bool HasSystemFeature (string featureName) => false;

		// Only this app is installed: its version is the version of the application's assembly.
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			// Any package name gets this app's version, with VersionCode and LongVersionCode set
			// to the major version; Android throws NameNotFoundException for a package that is not
			// installed.
			var version = Android.App.Application.Context?.GetType ().Assembly.GetName ().Version ?? new Version (1, 0);
			return new PackageInfo { PackageName = packageName, VersionName = version.ToString (), VersionCode = version.Major, LongVersionCode = version.Major };
		}

		// The label is the package name: no manifest label is read.
		public Java.Lang.ICharSequence GetApplicationLabel (ApplicationInfo info) => new Java.Lang.String (info.PackageName);
	}

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public long LongVersionCode { get; set; }
	}
}
