// What the job tests share: the message-server stand-in started on loopback with the tests' own data file (Jobs/jobs-data.json),
// and an app started through the start example's AndroidHost in a fresh data folder, then driven by the example's commands.
namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using Android.App;
	using Examples;
	using MessageServer;
	using Xunit;

	public sealed class JobRun : IDisposable
	{
		public const string Email = "alice@example.com";
		public const string Password = "alice-password";

		readonly string _app;

		JobRun(string app)
		{
			_app = app;
			// A fresh data folder, as a newly installed app has: the stand-in keeps preferences (permission grants among them) per folder.
			var folder = Path.Combine(Path.GetTempPath(), "job-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			ForgetOpenPreferences();
			// Nor any setting: the library keeps the default preferences it opened first for the whole process.
			var settings = (Lazy<SolteLio.Configuration.AndroidSettingsProvider>)typeof(SolteLio.Configuration.AndroidSettingsProvider)
				.GetField("_defaultSharedPreferences", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			if (settings.IsValueCreated)
			{
				var preferences = typeof(SolteLio.Configuration.AndroidSettingsProvider).GetField("_preferences", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings.Value);
				var values = (IDictionary)preferences.GetType().GetField("values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preferences);
				lock (values) values.Clear();
			}
			// As in a fresh process, the main dispatcher and synchronization context are the main looper's (other tests of the
			// collection set their own, or first touched the platform from their own thread).
			SolteLio.Threading.Dispatchers.Main = SolteLio.OS.LooperDispatcher.Main;
			using (var set = new ManualResetEventSlim())
			{
				new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
				{
					SolteLio.Threading.SynchronizationContexts.Main = SynchronizationContext.Current;
					set.Set();
				});
				set.Wait();
			}
			Server = new MessageServer(ServerData.Load(Path.Combine(AppContext.BaseDirectory, "Jobs", "jobs-data.json")), TextWriter.Null);
			Server.Start();
			App = AndroidHost.Start(app, "localhost");
		}

		public MessageServer Server { get; }
		public AndroidHost App { get; private set; }

		// A new process reads the preferences from the data folder again.
		static void ForgetOpenPreferences()
		{
			var open = (IDictionary)typeof(Activity).Assembly.GetType("Android.Content.SharedPreferences")
				.GetField("open", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			lock (open) open.Clear();
		}

		public static JobRun Start(string app) => new JobRun(app);

		// Starts the app and signs in as a user does: the e-mail, then the password, up to the app's main screen.
		public static JobRun SignedIn(string app)
		{
			var run = Start(app);
			try
			{
				run.SignIn();
			}
			catch
			{
				run.Dispose();
				throw;
			}
			return run;
		}

		public string Run(string command) => App.Run(command);

		public void SignIn(string password = Password)
		{
			if (_app == "SafeTrans")
			{
				// The e-mail screen asks for the device permissions first; the user grants them, one prompt after another.
				// Each prompt comes a moment after the last is answered: done once none came for two seconds.
				Until(() => PromptButton() != null);
				for (var quiet = 0; quiet < 10;)
				{
					if (PromptButton() is string button)
					{
						Run($"tap {button}");
						quiet = 0;
					}
					else
					{
						App.WaitUntilIdle(TimeSpan.FromMilliseconds(200));
						quiet++;
					}
				}
				Run($"type signInEmailEdit {Email}");
				Run("tap nextButton");
				Until(() => App.FrontActivity?.GetType().Name == "SignInActivity");
				Run($"type password {password}");
				Run("tap SignInButton");
				return;
			}
			Run($"type emailText {Email}");
			Run("tap nextButton");
			Until(() => App.FrontActivity?.GetType().Name == "SignInActivity");
			SignInWithPassword(password);
		}

		// On the password screen: the password, then up to the main screen.
		public void SignInWithPassword(string password = Password)
		{
			Run($"type PasswordEditText {password}");
			Run("tap SignInButton");
			Until(() => App.FrontActivity?.GetType().Name == "SafeZoneAppMainActivity");
		}

		// The app closed and started again in the same data folder, as after a reboot or a swipe from the recent apps.
		public void Restart()
		{
			CloseScreens();
			ForgetOpenPreferences();
			App = AndroidHost.Start(_app, "localhost");
		}

		// The button of the device-permission prompt showing, if one is.
		public string PromptButton()
		{
			var text = Dialog.Showing.OfType<AlertDialog>().LastOrDefault()?.GetButton((int)Android.Content.DialogButtonType.Positive)?.Text;
			return text == "DevicePermissionsOkButton" || text == "DevicePermissionsNextButton" ? text : null;
		}

		// Waits until the condition holds (at most 30 s), letting the main looper run.
		public void Until(Func<bool> condition)
		{
			for (var i = 0; i < 300 && !condition(); i++)
			{
				App.WaitUntilIdle(TimeSpan.FromMilliseconds(100));
			}
			Assert.True(condition());
		}

		public void Dispose()
		{
			CloseScreens();
			Server.Dispose();
		}

		void CloseScreens()
		{
			// The app is closed as a user closes it: every screen finished, on the main thread.
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
			{
				foreach (var activity in Activity.StartedActivities.Reverse())
				{
					activity.Finish();
				}
				foreach (var dialog in Dialog.Showing)
				{
					dialog.Dismiss();
				}
			});
			App.WaitUntilIdle(TimeSpan.FromSeconds(5));
		}
	}
}
