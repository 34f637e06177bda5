// The jobs that run by themselves while the user is signed in: a push message, the boot, and what the app does in the background.
namespace SafeZoneApp.Tests.Jobs
{
	using System;
	using System.Linq;
	using System.Xml.Linq;
	using Android.App;
	using Examples;
	using SolteLio.Messaging.Modules.PushNotifications.Protocol;
	using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
	using SolteLio.SafeZone.Core.Protocol;
	using SolteLio.Tests.Jobs;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class BackgroundJobTests
	{
		// Signed in, past the EULA prompt, on the main screen, with the app's push token registered at the server.
		static JobRun SignedInOnMainScreen()
		{
			var run = JobRun.SignedIn("SafeZone");
			try
			{
				run.Until(() => run.App.FrontActivity?.GetType().Name == "SafeZoneAppPromptEulaActivity");
				run.Run("tap AcceptButton");
				run.Until(() => run.App.FrontActivity?.GetType().Name == "SafeZoneAppMainActivity");
				run.Until(() => run.Server.Received.Any(x => ((XElement)x).Descendants(XPushRegistration.XName).Any()));
			}
			catch
			{
				run.Dispose();
				throw;
			}
			return run;
		}

		static bool Receipted(JobRun run, string pushId) => run.Server.Notifications.Receipts.Any(x => x.PushId?.ToString() == pushId);

		[Fact]
		public void APushOpensItsMessageInFrontOrPostsANotificationWhoseButtonsOpenTheLinkOrTheCheckIn()
		{
			using var run = SignedInOnMainScreen();

			// The app in front: the message opens over the main screen; its link opens in the browser.
			run.Run("push id=news-1 service=soltelio.local title=Campus alert=The north gate is closed tonight url=http://localhost/news.html");
			run.Until(() => run.App.FrontActivity?.GetType().Name == "NotificationActivity");
			Assert.Contains("dialog: title \"Campus\" message \"The north gate is closed tonight\"", run.Run("screen"));
			Assert.Contains("== another app: android.intent.action.VIEW http://localhost/news.html", run.Run("tap Open url"));
			run.Until(() => Receipted(run, "news-1"));

			// The browser in front, the app behind it (past the second the app takes to count as in the background): the next
			// message is a notification with its link and check-in buttons.
			run.Run("wait 1.5");
			var screen = run.Run("push id=walk-1 service=soltelio.local title=Campus alert=Lights are out on the east path url=http://localhost/paths.html action=checkin");
			Assert.Contains("notification: title \"Campus\" text \"Lights are out on the east path\" [Notification open link action] [Check in checked out prompt action]", screen);
			run.Until(() => Receipted(run, "walk-1"));

			// Its link button opens the link and clears the notification; the next one's check-in button opens the check-in.
			Assert.Contains("== another app: android.intent.action.VIEW http://localhost/paths.html", run.Run("notification Notification open link action"));
			Assert.DoesNotContain("Lights are out", run.Run("notifications"));
			run.Run("push id=walk-2 service=soltelio.local title=Campus alert=Check in when you leave action=checkin");
			Assert.Contains("== SafeZoneApp.UI.Notification.CheckInActivity", run.Run("notification Check in checked out prompt action"));
		}

		[Fact]
		public void ABackgroundModePushIsANotificationEvenInFrontAndARepeatedOrTestPushIsDropped()
		{
			using var run = SignedInOnMainScreen();
			int Shown(string text) => run.Run("notifications").Split('\n').Count(x => x.Contains($"text \"{text}\""));

			run.Run("push id=mode-1 service=soltelio.local mode=back title=Campus alert=Library closes at ten");
			run.Run("push id=mode-1 service=soltelio.local mode=back title=Campus alert=Library closes at ten");
			run.Run("push id=quiet-1 service=soltelio.local mode=back receipt=false alert=Quiet hours from eleven");
			run.Run("push id=test-1 service=soltelio.local type=test");
			run.Run("push id=last-1 service=soltelio.local mode=back alert=Last one");
			run.Until(() => Receipted(run, "last-1"));

			Assert.Equal("SafeZoneAppMainActivity", run.App.FrontActivity.GetType().Name);
			Assert.Equal(1, Shown("Library closes at ten"));
			Assert.Equal(1, Shown("Quiet hours from eleven"));
			Assert.Equal(new[] { "mode-1", "last-1" }, run.Server.Notifications.Receipts.Select(x => x.PushId.ToString()));
		}

		[Fact]
		public void AfterTheRestartTheBootBringsTheSignedInAppUpToDateWithTheServer()
		{
			using var run = SignedInOnMainScreen();

			// The phone restarts: the app's screens go with its process; Android starts the process again for the
			// boot broadcast alone, with no screen, and hands it to the boot receiver.
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
			{
				foreach (var activity in Activity.StartedActivities.Reverse())
				{
					activity.Finish();
				}
			});
			run.App.WaitUntilIdle(TimeSpan.FromSeconds(5));
			run.Server.Received.Clear();
			var phone = AndroidHost.Start("SafeZone", "localhost", launch: false);
			Assert.Empty(run.Server.Received);
			phone.Run("boot");

			// The workers bring the signed-in app up to date: the safe zone's configuration, the software it runs, its push token.
			run.Until(() => run.Server.Received.Any(x => ((XElement)x).Descendants(XSafeZones.XName).Any()));
			run.Until(() => run.Server.Received.Any(x => ((XElement)x).Descendants(XSoftwareInfo.XName).Any()));
			run.Until(() => run.Server.Received.Any(x => ((XElement)x).Descendants(XPushRegistration.XName).Any()));
			Assert.Null(phone.FrontActivity);
		}
	}
}
