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

		JobRun(string app)
		{
			// A fresh data folder, as a newly installed app has: the stand-in keeps preferences per folder.
			var folder = Path.Combine(Path.GetTempPath(), "job-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			var open = (IDictionary)typeof(Activity).Assembly.GetType("Android.Content.SharedPreferences")
				.GetField("open", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			lock (open) open.Clear();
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
		public AndroidHost App { get; }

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
			Run($"type emailText {Email}");
			Run("tap nextButton");
			Until(() => App.FrontActivity?.GetType().Name == "SignInActivity");
			Run($"type PasswordEditText {password}");
			Run("tap SignInButton");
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
			Server.Dispose();
		}
	}
}
