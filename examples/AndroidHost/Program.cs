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

		/// <summary>The screen as text: the front activity, its visible views, the dialogs showing and a new toast.</summary>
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
				case "button":
					// A Bluetooth button comes in range and advertises its services, each SERVICE-ID/CHARACTERISTIC-ID,… with its characteristics.
					Android.Bluetooth.BluetoothAdapter.Announce(args[0], args[1], args.Skip(2).Select(x => x.Split('/')).ToDictionary(x => Java.Util.UUID.FromString(x[0]),
						x => x.Skip(1).SelectMany(c => c.Split(',')).Select(Java.Util.UUID.FromString).ToArray()));
					return null;
				default:
					return $"unknown command {verb}; commands: screen, tap ID, type ID TEXT, menu ID, back, wait SECONDS, push KEY=VALUE..., boot, tile, location LAT LON, button ADDRESS NAME SERVICE-ID[/CHARACTERISTIC-ID,...]..., quit";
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
				return problem;
			}
			if (args.Length > 1 && view is ListView list)
			{
				var position = int.Parse(args[1]);
				return list.PerformItemClick(RowView(list, position), position, list.Adapter.GetItemId(position)) ? null : $"{args[0]}: the list takes no taps";
			}
			// A finger's tap: the touch (down, then up) reaches the view's touch handlers first; a touch they leave is a click.
			var touched = view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, MetaKeyStates.None))
				| view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 0, MetaKeyStates.None));
			return touched || view.PerformClick() || HearsTouch(view) ? null : $"{args[0]}: nothing listens to a tap on it";
		}

		static bool HearsTouch(View view) =>
			new[] { "Touch", "touchListener" }.Any(x => typeof(View).GetField(x, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(view) != null);

		string TypeText(string name, string text)
		{
			var view = FindView(name, out var problem);
			if (view == null)
			{
				return problem;
			}
			if (view is not TextView textView)
			{
				return $"{name} is a {view.GetType().Name}, not a text field";
			}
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

		Type AppType(Type baseType, Func<Type, bool> match = null) =>
			Application.GetType().Assembly.GetTypes().FirstOrDefault(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && (match == null || match(t)));

		View FindView(string name, out string problem)
		{
			problem = null;
			if (!_exactIds.TryGetValue(name, out var id) && !_ids.TryGetValue(name, out id))
			{
				problem = $"unknown id {name}";
				return null;
			}
			var activity = FrontActivity;
			var view = Dialog.Showing.Reverse().Select(d => ContentOf(d)?.FindViewById(id)).FirstOrDefault(v => v != null)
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
				return text.ToString();
			}
			var activity = FrontActivity;
			text.AppendLine(activity == null ? "== no activity" : $"== {activity.GetType().FullName}");
			if (activity != null)
			{
				Describe(ContentOf(activity), text);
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
			foreach (var view in Views(root))
			{
				_idNames.TryGetValue(view.Id, out var name);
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
				if (!view.Enabled)
				{
					line.Append(" disabled");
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
