// The start of either app as Android starts it on the Android stand-in: the [Application] class, OnCreate on the main looper, the MainLauncher activity; then one typed command a line (taps, text, menu, back and the phone's own events), each followed by the screen.
namespace Examples
{
	using System;
	using System.Collections.Generic;
	using Stopwatch = System.Diagnostics.Stopwatch;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using Android.App;
	using Android.Content;
	using Android.Gms.Location;
	using Android.Locations;
	using Android.OS;
	using Android.Runtime;
	using Android.Service.QuickSettings;
	using Android.Views;
	using Android.Widget;
	using Firebase.Messaging;
	using SolteLio.Applications.Services.Android;

	/// <summary>
	/// Does Android's part for one app: starts it, takes a command, lets the main looper run what was
	/// posted and gives back the screen as text. <see cref="Program"/> and the job tests drive it.
	/// </summary>
	public sealed class AndroidHost
	{
		static readonly Dictionary<string, Type> Applications = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
		{
			["SafeZone"] = typeof(SafeZoneApp.AndroidSafeZoneAppApplication),
			["SafeTrans"] = typeof(SafeTrans.AndroidSafeTransApplication),
		};

		static readonly FieldInfo ContentViewField = typeof(Activity).GetField("contentView", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly FieldInfo DialogContentViewField = typeof(Dialog).GetField("contentView", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly FieldInfo ChildrenField = typeof(ViewGroup).GetField("children", BindingFlags.Instance | BindingFlags.NonPublic);

		readonly Handler _main = new Handler(Looper.MainLooper);
		readonly Dictionary<int, string> _idNames = new Dictionary<int, string>();
		readonly Dictionary<string, int> _ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		// Names that differ only in case (CancelButton, cancelButton) are told apart by the exact name first.
		readonly Dictionary<string, int> _exactIds = new Dictionary<string, int>();
		FirebaseMessagingService _messagingService;
		TileService _tileService;
		Toast _lastToast;
		// The notifications already printed, in the order they were posted.
		readonly List<Notification> _notifications = new List<Notification>();

		AndroidHost(Application application)
		{
			Application = application;
			var idType = application.GetType().Assembly.GetTypes()
				.FirstOrDefault(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource" && t.DeclaringType.DeclaringType == null);
			var fields = (idType?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0])
				.Concat(typeof(Android.Resource.Id).GetFields(BindingFlags.Public | BindingFlags.Static))
				.Where(f => f.IsLiteral && f.FieldType == typeof(int));
			foreach (var field in fields)
			{
				var id = (int)field.GetRawConstantValue();
				_idNames.TryAdd(id, field.Name);
				_ids.TryAdd(field.Name, id);
				_exactIds.TryAdd(field.Name, id);
			}
		}

		/// <summary>The app's [Application] object.</summary>
		public Application Application { get; }

		/// <summary>The activity in front, or null (none started, or all finished).</summary>
		public Activity FrontActivity => Activity.StartedActivities.LastOrDefault();

		/// <summary>
		/// Starts the app named <paramref name="appName"/> ("SafeZone" or "SafeTrans") as Android does; with a
		/// <paramref name="messageServerHost"/>, first writes it into the app's devtest preferences, as a tester would.
		/// Returns once OnCreate and the launcher activity's start ran and the main looper is idle. Without
		/// <paramref name="launch"/> no activity starts, as when Android starts the process for a broadcast (boot).
		/// </summary>
		public static AndroidHost Start(string appName, string messageServerHost = null, bool launch = true)
		{
			if (!Applications.TryGetValue(appName, out var applicationType))
			{
				throw new ArgumentException($"No app {appName}; the apps are {string.Join(", ", Applications.Keys)}.", nameof(appName));
			}
			var application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			// Android gives the process the app's own files folder (.NET's Personal, where the app keeps its caches), under
			// the data folder as its preferences are; without it the caches go to the working folder and outlive the data.
			var files = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), application.PackageName, "files");
			System.IO.Directory.CreateDirectory(files);
			System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);
			if (messageServerHost != null)
			{
				application.GetSharedPreferences(AndroidMessageServerService.DevTestPreferencesFileName, FileCreationMode.Private).Edit()
					.PutString(AndroidMessageServerService.MessageServerPreferenceKey, messageServerHost)
					.Commit();
			}
			var launcher = applicationType.Assembly.GetTypes()
				.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			var host = new AndroidHost(application);
			host.OnMain(() =>
			{
				application.OnCreate();
				if (launch)
				{
					application.StartActivity(new Intent(application, launcher));
				}
			}, TimeSpan.FromSeconds(60));
			host.WaitUntilIdle(TimeSpan.FromSeconds(10));
			return host;
		}

		/// <summary>
		/// Runs one command line and gives back what it prints: a line for an unknown id or a thrown exception
		/// (with its stack), then the screen once the main looper is idle (at most five seconds).
		/// </summary>
		public string Run(string command)
		{
			var output = new StringBuilder();
			var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
			{
				try
				{
					var said = Execute(words[0].ToLowerInvariant(), words.Skip(1).ToArray());
					if (said != null)
					{
						output.AppendLine(said);
					}
				}
				catch (Exception e)
				{
					output.AppendLine(e.ToString());
				}
			}
			WaitUntilIdle(TimeSpan.FromSeconds(5));
			try
			{
				output.Append(Screen());
			}
			catch (Exception e)
			{
				output.AppendLine(e.ToString());
			}
			return output.ToString();
		}

		/// <summary>
		/// Waits until the main looper has run everything due (a marker posted now runs at once several times in a
		/// row), or until <paramref name="timeout"/> has passed.
		/// </summary>
		public void WaitUntilIdle(TimeSpan timeout)
		{
			var stopwatch = Stopwatch.StartNew();
			var quiet = 0;
			while (quiet < 5 && stopwatch.Elapsed < timeout)
			{
				using var ran = new ManualResetEventSlim();
				var posted = stopwatch.Elapsed;
				_main.Post(() => ran.Set());
				if (!ran.Wait(timeout - stopwatch.Elapsed < TimeSpan.Zero ? TimeSpan.Zero : timeout - stopwatch.Elapsed))
				{
					return;
				}
				quiet = stopwatch.Elapsed - posted < TimeSpan.FromMilliseconds(20) ? quiet + 1 : 0;
				Thread.Sleep(100);
			}
		}

		/// <summary>The screen as text: the front activity, its visible views, the dialogs showing, new notifications and a new toast.</summary>
		public string Screen()
		{
			string screen = null;
			OnMain(() => screen = DescribeScreen(), TimeSpan.FromSeconds(30));
			return screen;
		}

		string Execute(string verb, string[] args)
		{
			switch (verb)
			{
				case "screen":
					return null;
				case "wait":
					Thread.Sleep(TimeSpan.FromSeconds(double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture)));
					return null;
				case "tap":
					return OnMain(() => Tap(args));
				case "type":
					return OnMain(() => TypeText(args[0], string.Join(" ", args.Skip(1))));
				case "menu":
					return OnMain(() => Menu(args[0]));
				case "back":
					return OnMain(Back);
				case "push":
					return Push(args);
				case "boot":
					return OnMain(Boot);
				case "tile":
					return OnMain(Tile);
				case "location":
					return OnMain(() => MoveTo(args));
				case "notifications":
					return ListShade();
				case "notification":
					return OnMain(() => TapNotification(string.Join(" ", args)));
				case "picture":
					return OnMain(() => GivePicture(string.Join(" ", args)));
				case "battery":
					return OnMain(() => Battery(args));
				case "taps":
					return Taps(int.Parse(args[0]), args.Skip(1).ToArray());
				case "pick":
					return OnMain(() => Pick(args[0], args[1]));
				case "button":
					// A Bluetooth button comes in range and advertises its services, each SERVICE-ID/CHARACTERISTIC-ID,… with its characteristics.
					Android.Bluetooth.BluetoothAdapter.Announce(args[0], args[1], args.Skip(2).Select(x => x.Split('/')).ToDictionary(x => Java.Util.UUID.FromString(x[0]),
						x => x.Skip(1).SelectMany(c => c.Split(',')).Select(Java.Util.UUID.FromString).ToArray()));
					return null;
				default:
					return $"unknown command {verb}; commands: screen, tap ID[#N], tap LIST ROW [ID], taps N ID, type ID[#N] TEXT, pick ID VALUE, menu ID, back, wait SECONDS, push KEY=VALUE..., boot, tile, location LAT LON, notifications, notification [BUTTON|TITLE], picture FILE, battery LEVEL [plugged], button ADDRESS NAME SERVICE-ID[/CHARACTERISTIC-ID,...]..., quit";
			}
		}

		string Tap(string[] args)
		{
			var name = string.Join(" ", args);
			foreach (var dialog in Dialog.Showing.Reverse())
			{
				if (dialog is AlertDialog alert)
				{
					var button = new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral }
						.Select(x => alert.GetButton((int)x)).FirstOrDefault(x => x != null && string.Equals(x.Text, name, StringComparison.OrdinalIgnoreCase));
					if (button != null)
					{
						button.PerformClick();
						return null;
					}
					var item = Array.FindIndex(alert.Items ?? new string[0], x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
					if (item >= 0)
					{
						alert.ItemHandler?.Invoke(alert, new DialogClickEventArgs(item));
						alert.Dismiss();
						return null;
					}
				}
			}
			var view = FindView(args[0], out var problem);
			if (view == null)
			{
				return TapOnPage(name, out var said) ? said : problem;
			}
			if (args.Length > 1 && view is ListView list)
			{
				var count = list.Adapter?.Count ?? 0;
				if (!int.TryParse(args[1], out var position) || position < 0 || position >= count)
				{
					return $"{args[0]} has no row {args[1]} (it has {count})";
				}
				if (args.Length > 2)
				{
					// A view of the row, as a finger on the row's own control (the user groups' checkbox).
					var control = IdOf(args[2], out var id) ? RowView(list, position).FindViewById(id) : null;
					return control == null ? $"row {position} of {args[0]} has no view {args[2]}" : Touch(control, args[2]);
				}
				return list.PerformItemClick(RowView(list, position), position, list.Adapter.GetItemId(position)) ? null : $"{args[0]}: the list takes no taps";
			}
			return Touch(view, args[0]);
		}

		// A finger's tap: the touch (down, then up) reaches the view's touch handlers first; a touch they leave is a click.
		// A disabled view takes no tap.
		static string Touch(View view, string name)
		{
			if (!view.Enabled)
			{
				return $"{name} is disabled";
			}
			var touched = view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, MetaKeyStates.None))
				| view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 0, MetaKeyStates.None));
			return touched || view.PerformClick() || HearsTouch(view) ? null : $"{name}: nothing listens to a tap on it";
		}

		static bool HearsTouch(View view) =>
			new[] { "Touch", "touchListener" }.Any(x => typeof(View).GetField(x, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(view) != null);

		string TypeText(string name, string text)
		{
			var view = FindView(name, out var problem);
			if (view == null)
			{
				return TypeOnPage(name, text, out var said) ? said : problem;
			}
			if (view is not TextView textView)
			{
				return $"{name} is a {view.GetType().Name}, not a text field";
			}
			if (!view.Enabled)
			{
				return $"{name} is disabled";
			}
			// A finger touches the field first: it takes the focus (its focus listeners run), then the text is typed.
			textView.RequestFocus();
			textView.Text = text;
			return null;
		}

		// An options-menu item (or the toolbar's home button, "Home") goes to the activity's OnOptionsItemSelected;
		// else a row of a list on the screen (the drawer's) whose item's Type has that name is tapped.
		string Menu(string name)
		{
			var activity = FrontActivity;
			if (activity == null)
			{
				return "no activity on the screen";
			}
			if (_ids.TryGetValue(name, out var id))
			{
				if (ShownContextMenu(activity)?.PerformIdentifierAction(id) == true)
				{
					return null;
				}
				return activity.OnOptionsItemSelected(new MenuItem(id)) ? null : $"{activity.GetType().Name} does not handle menu item {name}";
			}
			foreach (var list in Views(ContentOf(activity)).OfType<ListView>())
			{
				for (var position = 0; position < (list.Adapter?.Count ?? 0); position++)
				{
					if (string.Equals(RowName(list, position), name, StringComparison.OrdinalIgnoreCase))
					{
						list.PerformItemClick(RowView(list, position), position, list.Adapter.GetItemId(position));
						return null;
					}
				}
			}
			return $"unknown id {name}: no menu item or drawer row of that name";
		}

		string Back()
		{
			if (Activity.OtherAppIntent != null)
			{
				Activity.ReturnFromOtherApp();
				return null;
			}
			var dialog = Dialog.Showing.LastOrDefault();
			if (dialog != null)
			{
				dialog.OnBackPressed();
				return null;
			}
			var activity = FrontActivity;
			if (activity == null)
			{
				return "no activity on the screen";
			}
			if (ShownContextMenu(activity) is { } contextMenu)
			{
				contextMenu.Close();
				return null;
			}
			activity.OnBackPressed();
			return null;
		}

		// As Firebase delivers a push: the app's messaging service (created once) hears it on a worker thread.
		string Push(string[] args)
		{
			var type = AppType(typeof(FirebaseMessagingService));
			if (type == null)
			{
				return $"{Application.GetType().Name} has no messaging service";
			}
			// A word without '=' goes on the value before it, so a value may hold spaces.
			var data = new Dictionary<string, string>();
			string key = null;
			foreach (var pair in args.Select(x => x.Split('=', 2)))
			{
				if (pair.Length > 1 || key == null)
				{
					key = pair[0];
					data[key] = pair.Length > 1 ? pair[1] : "";
				}
				else
				{
					data[key] += " " + pair[0];
				}
			}
			if (_messagingService == null)
			{
				OnMain(() =>
				{
					_messagingService = (FirebaseMessagingService)Activator.CreateInstance(type);
					_messagingService.OnCreate();
				}, TimeSpan.FromSeconds(30));
			}
			Task.Run(() => _messagingService.OnMessageReceived(new RemoteMessage(data))).GetAwaiter().GetResult();
			return null;
		}

		string Boot()
		{
			var type = AppType(typeof(BroadcastReceiver), t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(Intent.ActionBootCompleted)));
			if (type == null)
			{
				return $"{Application.GetType().Name} has no boot receiver";
			}
			((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application, new Intent(Intent.ActionBootCompleted));
			return null;
		}

		// The system binds the tile service once and it listens while the tile is shown; a click is then handed to it.
		string Tile()
		{
			var type = AppType(typeof(TileService));
			if (type == null)
			{
				return $"{Application.GetType().Name} has no Quick Settings tile";
			}
			if (_tileService == null)
			{
				_tileService = (TileService)Activator.CreateInstance(type);
				_tileService.OnCreate();
				_tileService.OnStartListening();
			}
			_tileService.OnClick();
			return null;
		}

		string MoveTo(string[] args)
		{
			var culture = System.Globalization.CultureInfo.InvariantCulture;
			LocationServices.MoveDevice(new Location("fused")
			{
				Latitude = double.Parse(args[0], culture),
				Longitude = double.Parse(args[1], culture),
				Accuracy = 10,
				HasAccuracy = true,
				Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
			});
			return null;
		}

		// The notifications posted now (cancelled ones are gone), as Android keeps them by id.
		static Dictionary<int, Notification> Posted()
		{
			var posted = ((NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService)).Posted;
			lock (posted)
			{
				return new Dictionary<int, Notification>(posted);
			}
		}

		static string DescribeNotification(Notification notification) =>
			$"notification: title \"{notification.Title}\" text \"{notification.Text}\"" + string.Concat(notification.Actions.Select(x => $" [{x.Title}]"));

		// Each notification posted since the last screen, once.
		void DescribeNewNotifications(StringBuilder text)
		{
			foreach (var notification in Posted().Values.Where(x => !_notifications.Contains(x)))
			{
				_notifications.Add(notification);
				text.AppendLine(DescribeNotification(notification));
			}
		}

		// The notification shade: what is posted now, the newest first.
		List<Notification> Shade()
		{
			var posted = Posted();
			return _notifications.Where(posted.ContainsValue).Concat(posted.Values.Where(x => !_notifications.Contains(x))).Reverse().ToList();
		}

		string ListShade()
		{
			var shade = Shade();
			return shade.Count == 0 ? "no notifications" : string.Join(System.Environment.NewLine, shade.Select(DescribeNotification));
		}

		// As a finger in the shade: the button of that title on the newest notification that has one, else the newest
		// notification of that title (or the newest of all) is tapped, and its pending intent is sent; a tapped
		// auto-cancel notification goes.
		string TapNotification(string name)
		{
			var shade = Shade();
			var withButton = shade.FirstOrDefault(x => x.Actions.Any(a => string.Equals(a.Title, name, StringComparison.OrdinalIgnoreCase)));
			if (withButton != null)
			{
				withButton.Actions.First(a => string.Equals(a.Title, name, StringComparison.OrdinalIgnoreCase)).Intent.Send();
				return null;
			}
			var notification = shade.FirstOrDefault(x => name.Length == 0 || string.Equals(x.Title, name, StringComparison.OrdinalIgnoreCase));
			if (notification == null)
			{
				return name.Length == 0 ? "no notifications" : $"no notification or notification button {name}";
			}
			if (notification.AutoCancel)
			{
				((NotificationManager)Application.GetSystemService(Context.NotificationService)).Cancel(Posted().First(x => x.Value == notification).Key);
			}
			notification.ContentIntent?.Send();
			return null;
		}

		// As the gallery (or a file manager) answers a request for a picture: the chosen file comes back as the result.
		string GivePicture(string path)
		{
			var intent = Activity.OtherAppIntent;
			if (intent == null || intent.Action != Intent.ActionPick || intent.Type?.StartsWith("image/", StringComparison.Ordinal) != true)
			{
				return "no app asked for a picture";
			}
			if (!System.IO.File.Exists(path))
			{
				return $"no file {path}";
			}
			var result = new Intent();
			result.SetData(Android.Net.Uri.FromFile(new Java.IO.File(System.IO.Path.GetFullPath(path))));
			Activity.ReturnFromOtherApp(Result.Ok, result);
			return null;
		}

		// The system's battery broadcast with the level in percent, on or off the charger.
		string Battery(string[] args)
		{
			var intent = new Intent(Intent.ActionBatteryChanged);
			intent.PutExtra(BatteryManager.ExtraLevel, int.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture));
			intent.PutExtra(BatteryManager.ExtraScale, 100);
			intent.PutExtra(BatteryManager.ExtraPlugged, args.Length > 1 && args[1] == "plugged" ? 1 : 0);
			Application.SendBroadcast(intent);
			return null;
		}

		Type AppType(Type baseType, Func<Type, bool> match = null) =>
			Application.GetType().Assembly.GetTypes().FirstOrDefault(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && (match == null || match(t)));

		bool IdOf(string name, out int id) => _exactIds.TryGetValue(name, out id) || _ids.TryGetValue(name, out id);

		// ID#N names the Nth visible view of an id that several views share (the screen ends their lines in #N).
		View FindView(string name, out string problem)
		{
			problem = null;
			var parts = name.Split('#', 2);
			var nth = 1;
			if (!IdOf(parts[0], out var id) || parts.Length > 1 && (!int.TryParse(parts[1], out nth) || nth < 1))
			{
				problem = $"unknown id {name}";
				return null;
			}
			var activity = FrontActivity;
			var view = parts.Length > 1
				? Dialog.Showing.Reverse().Select(d => ContentOf(d)).Append(activity == null ? null : ContentOf(activity))
					.Select(root => Views(root).Where(v => v.Id == id).ElementAtOrDefault(nth - 1)).FirstOrDefault(v => v != null)
				: Dialog.Showing.Reverse().Select(d => ContentOf(d)?.FindViewById(id)).FirstOrDefault(v => v != null)
					?? (activity == null ? null : ContentOf(activity)?.FindViewById(id));
			if (view == null)
			{
				problem = $"no view {name} on the screen";
			}
			return view;
		}

		string DescribeScreen()
		{
			var text = new StringBuilder();
			if (Activity.OtherAppIntent != null)
			{
				var intent = Activity.OtherAppIntent;
				text.AppendLine($"== another app: {intent.Action} {intent.Data} (back returns to the app)");
				DescribeNewNotifications(text);
				return text.ToString();
			}
			var activity = FrontActivity;
			text.AppendLine(activity == null ? "== no activity" : $"== {activity.GetType().FullName}");
			if (activity != null)
			{
				Describe(ContentOf(activity), text);
				DescribePages(activity, text);
				if (ShownContextMenu(activity) is { } contextMenu)
				{
					text.AppendLine($"context menu \"{contextMenu.HeaderTitle}\": " + string.Join(" ", contextMenu.Items.Select(x => $"[{(_idNames.TryGetValue(x.ItemId, out var item) ? item : x.ItemId.ToString())}]")));
				}
			}
			foreach (var dialog in Dialog.Showing)
			{
				if (dialog is AlertDialog alert)
				{
					text.AppendLine($"dialog: title \"{alert.Title}\" message \"{alert.Message}\"");
					var buttons = new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral }
						.Select(x => alert.GetButton((int)x)).Where(x => x != null).Select(x => $"[{x.Text}]");
					text.AppendLine("  buttons: " + string.Join(" ", buttons.Concat((alert.Items ?? new string[0]).Select(x => $"[{x}]"))));
				}
				else
				{
					text.AppendLine($"dialog: {dialog.GetType().Name}");
					Describe(ContentOf(dialog), text);
				}
			}
			DescribeNewNotifications(text);
			var toast = Toast.Showing;
			if (toast != null && toast != _lastToast)
			{
				_lastToast = toast;
				text.AppendLine($"toast: \"{toast.Text}\"");
			}
			return text.ToString();
		}

		// Each visible view with an id or a text, in layout order; a list's rows follow it.
		void Describe(View root, StringBuilder text)
		{
			var seen = new Dictionary<int, int>();
			foreach (var view in Views(root))
			{
				_idNames.TryGetValue(view.Id, out var name);
				var nth = name == null ? 0 : seen[view.Id] = seen.GetValueOrDefault(view.Id) + 1;
				var textView = view as TextView;
				if (name == null && string.IsNullOrEmpty(textView?.Text) && view is not ListView)
				{
					continue;
				}
				var line = new StringBuilder($"  {name ?? "-"} ({view.GetType().Name})");
				if (!string.IsNullOrEmpty(textView?.Text))
				{
					line.Append($" \"{textView.Text}\"");
				}
				else if (!string.IsNullOrEmpty(textView?.Hint))
				{
					line.Append($" hint \"{textView.Hint}\"");
				}
				if (view is CompoundButton compound)
				{
					line.Append(compound.Checked ? " checked" : " unchecked");
				}
				line.Append(PickerValue(view));
				if (!view.Enabled)
				{
					line.Append(" disabled");
				}
				// The second and later views of one id end in #N: tap and type name them ID#N.
				if (nth > 1)
				{
					line.Append($" #{nth}");
				}
				text.AppendLine(line.ToString());
				if (view is ListView list)
				{
					for (var position = 0; position < (list.Adapter?.Count ?? 0); position++)
					{
						var texts = Views(RowView(list, position)).OfType<TextView>().Select(x => x.Text).Where(x => !string.IsNullOrEmpty(x));
						text.AppendLine($"    [{position}] {RowName(list, position)} {string.Join(" | ", texts.Select(x => $"\"{x}\""))}".TrimEnd());
					}
				}
			}
		}

		// The context menu a list of the activity shows for a tapped row (picked with `menu ITEM`), or null.
		static ContextMenu ShownContextMenu(Activity activity) => Views(ContentOf(activity)).OfType<AdapterView>().Select(x => x.ShownContextMenu).FirstOrDefault(x => x != null);

		static View RowView(ListView list, int position) => list.Adapter.GetView(position, null, list);

		// A row's name is its item's Type (the drawer's rows), if it has one; an adapter that gives no item (the chat's, whose rows are no Java objects) names none.
		static string RowName(ListView list, int position)
		{
			try
			{
				return list.Adapter.GetItem(position)?.GetType().GetProperty("Type")?.GetValue(list.Adapter.GetItem(position))?.ToString();
			}
			catch (InvalidCastException)
			{
				return null;
			}
		}

		static View ContentOf(Activity activity) => (View)ContentViewField.GetValue(activity);

		static View ContentOf(Dialog dialog) => (View)DialogContentViewField.GetValue(dialog);

		// The visible views under the root, the root first, in layout order.
		static IEnumerable<View> Views(View root)
		{
			if (root == null || root.Visibility != ViewStates.Visible)
			{
				yield break;
			}
			yield return root;
			if (root is ViewGroup group)
			{
				foreach (var child in ((List<View>)ChildrenField.GetValue(group)).ToArray())
				{
					foreach (var view in Views(child))
					{
						yield return view;
					}
				}
			}
		}

		// Several presses of one view in quick succession, a finger's pace (about 100 ms apart): the main looper runs
		// between them, but the example does not wait for it to be idle as it does after each command.
		string Taps(int count, string[] args)
		{
			string said = null;
			for (var i = 0; i < count && said == null; i++)
			{
				said = OnMain(() => Tap(args));
				Thread.Sleep(100);
			}
			return said;
		}

		// A finger turning a picker: a number picker to a number in its range, a time picker to HH:MM (the hour, then
		// the minute, each heard by its listener).
		string Pick(string name, string value)
		{
			var view = FindView(name, out var problem);
			switch (view)
			{
				case null:
					return problem;
				case NumberPicker number:
					var picked = int.Parse(value);
					if (picked < number.MinValue || picked > number.MaxValue)
					{
						return $"{name} goes from {number.MinValue} to {number.MaxValue}";
					}
					number.Value = picked;
					return null;
				case TimePicker time:
					var parts = value.Split(':');
					time.Hour = int.Parse(parts[0]);
					time.Minute = int.Parse(parts[1]);
					return null;
				default:
					return $"{name} is a {view.GetType().Name}, not a picker";
			}
		}

		static string PickerValue(View view) => view switch
		{
			NumberPicker number => $" value {number.Value} \"{number.Formatter?.Format(number.Value) ?? number.Value.ToString()}\"",
			TimePicker time => $" value {time.Hour:00}:{time.Minute:00}",
			_ => "",
		};

		// The pages (Xamarin.Forms, or MAUI for SafeTrans) that fragments of the activity show on the screen; the stand-in
		// gives a Forms page no Android views.
		static IEnumerable<object> Pages(Activity activity)
		{
			var shown = Views(ContentOf(activity)).ToList();
			var fragments = (activity as AndroidX.Fragment.App.FragmentActivity)?.SupportFragmentManager.Fragments ?? new List<AndroidX.Fragment.App.Fragment>();
			return fragments.Where(f => shown.Contains(f.View)).Select(f => f.GetType().GetProperty("Page")?.GetValue(f)).Where(x => x != null);
		}

		static IEnumerable<Xamarin.Forms.Page> FormsPages(Activity activity) => Pages(activity).OfType<Xamarin.Forms.Page>();

		// Each page as the views are: its elements with an AutomationId or a text, a list's rows and a table's cells after it.
		void DescribePages(Activity activity, StringBuilder text)
		{
			foreach (var page in FormsPages(activity))
			{
				text.AppendLine($"  page {page.GetType().Name}" + (string.IsNullOrEmpty(page.Title) ? "" : $" \"{page.Title}\""));
				foreach (var element in FormsElements(page).Skip(1))
				{
					var said = element switch
					{
						Xamarin.Forms.Label label => string.IsNullOrEmpty(label.Text) ? null : $" \"{label.Text}\"",
						Xamarin.Forms.InputView input => string.IsNullOrEmpty(input.Text) ? (string.IsNullOrEmpty(input.Placeholder) ? "" : $" hint \"{input.Placeholder}\"") : $" \"{input.Text}\"",
						Xamarin.Forms.Button button => $" \"{button.Text}\"",
						Xamarin.Forms.Switch toggle => toggle.IsToggled ? " checked" : " unchecked",
						Xamarin.Forms.WebView web => $" {(web as SolteLio.Applications.Forms.WebView.SolteLioWebView)?.Url ?? (web.Source as Xamarin.Forms.UrlWebViewSource)?.Url}",
						Xamarin.Forms.ListView or Xamarin.Forms.TableView => "",
						_ => string.IsNullOrEmpty(element.AutomationId) ? null : "",
					};
					if (said == null)
					{
						continue;
					}
					var enabled = (element as Xamarin.Forms.VisualElement)?.IsEnabled != false;
					text.AppendLine($"    {element.AutomationId ?? "-"} ({element.GetType().Name}){said}{(enabled ? "" : " disabled")}");
					foreach (var (cell, group, row) in Cells(element))
					{
						text.AppendLine(row < 0 ? $"      -- \"{CellText(cell)}\"" : $"      \"{CellText(cell)}\"");
					}
				}
			}
			// A MAUI page (SafeTrans' web views) shows its web views' addresses.
			foreach (var page in Pages(activity).OfType<Microsoft.Maui.Controls.Page>())
			{
				text.AppendLine($"  page {page.GetType().Name}" + (string.IsNullOrEmpty(page.Title) ? "" : $" \"{page.Title}\""));
				foreach (var web in Microsoft.Maui.VisualTreeElementExtensions.GetVisualTreeDescendants(page).OfType<Microsoft.Maui.Controls.WebView>())
				{
					text.AppendLine($"    - ({web.GetType().Name}) {(web as SolteLio.Applications.Maui.WebView.SolteLioWebView)?.Url ?? (web.Source as Microsoft.Maui.Controls.UrlWebViewSource)?.Url}");
				}
			}
		}

		// A tap on a page's element by its AutomationId, else a button's, list row's or table cell's text, else the first of
		// that type (e.g. Switch), as the platform hands a finger's tap to Forms.
		bool TapOnPage(string name, out string said)
		{
			said = null;
			var elements = PageElements();
			var element = elements.FirstOrDefault(x => x.AutomationId == name) ?? elements.OfType<Xamarin.Forms.Button>().FirstOrDefault(x => x.Text == name);
			if (element == null)
			{
				foreach (var (owner, cell, group, row) in elements.SelectMany(x => Cells(x).Select(c => (x, c.Cell, c.Group, c.Row))))
				{
					if (row >= 0 && CellText(cell) is string cellText && (cellText == name || cellText.StartsWith(name + ": ", StringComparison.Ordinal)))
					{
						if (owner is Xamarin.Forms.TableView table)
						{
							((Xamarin.Forms.ITableViewController)table).Model.RowSelected(group, row);
						}
						else if (group < 0)
						{
							((Xamarin.Forms.ListView)owner).NotifyRowTapped(row, cell);
						}
						else
						{
							((Xamarin.Forms.ListView)owner).NotifyRowTapped(group, row, cell);
						}
						return true;
					}
				}
				element = elements.FirstOrDefault(x => x.GetType().Name == name);
			}
			if (element == null)
			{
				return false;
			}
			if ((element as Xamarin.Forms.VisualElement)?.IsEnabled == false)
			{
				said = $"{name} is disabled";
				return true;
			}
			switch (element)
			{
				case Xamarin.Forms.Button button:
					((Xamarin.Forms.IButtonController)button).SendClicked();
					break;
				case Xamarin.Forms.Switch toggle:
					((Xamarin.Forms.IElementController)toggle).SetValueFromRenderer(Xamarin.Forms.Switch.IsToggledProperty, !toggle.IsToggled);
					break;
				case Xamarin.Forms.View view when view.GestureRecognizers.OfType<Xamarin.Forms.TapGestureRecognizer>().Any():
					foreach (var recognizer in view.GestureRecognizers.OfType<Xamarin.Forms.TapGestureRecognizer>())
					{
						recognizer.SendTapped(view);
					}
					break;
				default:
					said = $"{name}: nothing listens to a tap on it";
					break;
			}
			return true;
		}

		// Text typed into a page's entry or editor (by its AutomationId, else the first of that type, e.g. Editor).
		bool TypeOnPage(string name, string text, out string said)
		{
			said = null;
			var elements = PageElements();
			var element = elements.FirstOrDefault(x => x.AutomationId == name) ?? elements.FirstOrDefault(x => x.GetType().Name == name);
			if (element == null)
			{
				return false;
			}
			if (element is not Xamarin.Forms.InputView input)
			{
				said = $"{name} is a {element.GetType().Name}, not a text field";
				return true;
			}
			((Xamarin.Forms.IElementController)input).SetValueFromRenderer(Xamarin.Forms.InputView.TextProperty, text);
			return true;
		}

		// The visible elements of the pages the front activity shows.
		List<Xamarin.Forms.Element> PageElements()
		{
			var activity = FrontActivity;
			return activity == null ? new List<Xamarin.Forms.Element>() : FormsPages(activity).SelectMany(FormsElements).ToList();
		}

		// The visible elements under the root, the root first, in layout order.
		static IEnumerable<Xamarin.Forms.Element> FormsElements(Xamarin.Forms.Element root)
		{
			if ((root as Xamarin.Forms.VisualElement)?.IsVisible == false)
			{
				yield break;
			}
			yield return root;
			foreach (var child in ((Xamarin.Forms.IElementController)root).LogicalChildren.ToArray())
			{
				foreach (var element in FormsElements(child))
				{
					yield return element;
				}
			}
		}

		// A list's cells (a group's header with row -1) or a table's, with the group and row of each.
		static IEnumerable<(Xamarin.Forms.Cell Cell, int Group, int Row)> Cells(Xamarin.Forms.Element element)
		{
			if (element is Xamarin.Forms.TableView table)
			{
				return table.Root.SelectMany((section, i) => section.Select((cell, row) => (cell, i, row)));
			}
			if (element is not Xamarin.Forms.ListView list)
			{
				return Enumerable.Empty<(Xamarin.Forms.Cell, int, int)>();
			}
			var items = ((Xamarin.Forms.ITemplatedItemsView<Xamarin.Forms.Cell>)list).TemplatedItems;
			if (!list.IsGroupingEnabled)
			{
				return items.Select((cell, row) => (cell, -1, row));
			}
			return Enumerable.Range(0, items.Count).SelectMany(group => new[] { (items.GetGroup(group).HeaderContent, group, -1) }
				.Concat(items.GetGroup(group).Select((cell, row) => (cell, group, row))));
		}

		// What a cell shows: a text cell's text and detail, a view cell's labels, as "title: subtitle".
		static string CellText(Xamarin.Forms.Cell cell) => cell switch
		{
			Xamarin.Forms.TextCell textCell => string.IsNullOrEmpty(textCell.Detail) ? textCell.Text : $"{textCell.Text}: {textCell.Detail}",
			Xamarin.Forms.SwitchCell switchCell => $"{switchCell.Text}: {(switchCell.On ? "checked" : "unchecked")}",
			Xamarin.Forms.EntryCell entryCell => $"{entryCell.Label}: {entryCell.Text}",
			Xamarin.Forms.ViewCell viewCell => string.Join(": ", FormsElements(viewCell.View).OfType<Xamarin.Forms.Label>().Select(x => x.Text).Where(x => !string.IsNullOrEmpty(x))),
			_ => null,
		};

		string OnMain(Func<string> action)
		{
			string said = null;
			OnMain(() => said = action(), TimeSpan.FromSeconds(60));
			return said;
		}

		// Runs the action on the main looper, as Android runs input and component calls, and rethrows what it throws.
		void OnMain(Action action, TimeSpan timeout)
		{
			ExceptionDispatchInfo failure = null;
			using var done = new ManualResetEventSlim();
			_main.Post(() =>
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					failure = ExceptionDispatchInfo.Capture(e);
				}
				finally
				{
					done.Set();
				}
			});
			if (!done.Wait(timeout))
			{
				throw new TimeoutException($"The main looper did not run the command within {timeout.TotalSeconds} s.");
			}
			failure?.Throw();
		}

		sealed class MenuItem : Java.Lang.Object, IMenuItem
		{
			public MenuItem(int itemId) { ItemId = itemId; }

			public int ItemId { get; }
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			string appName = null;
			string messageServer = null;
			for (var i = 0; i < args.Length; i++)
			{
				if (args[i] == "--message-server" && i + 1 < args.Length)
				{
					messageServer = args[++i];
				}
				else
				{
					appName = args[i];
				}
			}
			if (appName == null)
			{
				Console.Error.WriteLine("usage: dotnet run --project examples/AndroidHost -- SafeZone|SafeTrans [--message-server HOST]");
				return 2;
			}

			AndroidHost host;
			try
			{
				host = AndroidHost.Start(appName, messageServer);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return 1;
			}
			Console.Write(host.Screen());
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				if (Console.IsInputRedirected)
				{
					Console.WriteLine("> " + line);
				}
				Console.Write(host.Run(line));
			}
			// The app's own threads (message service, timers) do not keep the run alive once the user quits.
			System.Environment.Exit(0);
			return 0;
		}
	}
}
