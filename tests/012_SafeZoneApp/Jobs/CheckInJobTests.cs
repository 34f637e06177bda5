namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Linq;
	using Xunit;
	using static AlertJobTests;
	using static ScreenJobSteps;

	// Job 7: check in and out on the main screen (the device walks inside the campus region as it does so).
	[Collection("Dispatchers.Main")]
	public class CheckInJobTests
	{
		[Fact]
		public void CheckInThenCheckOutAreSentAndConfirmed()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);

			// The check-in is confirmed (its permission prompts answered) before the device has a fix.
			run.Run("tap check_in_button");
			run.Until(() => PassPermissionPrompts(run) && run.App.Screen().Contains("label (TextView) \"Check out\""));
			WalkUntil(run, () => run.Server.CheckIns.All.Count > 0);
			var checkIn = Assert.Single(run.Server.CheckIns.All);
			Assert.Equal(51.5, checkIn.Location.Latitude.Value, 2);
			Assert.Null(checkIn.EscalateTimestamp);
			run.Until(() => run.App.Screen().Contains("dialog: title \"Datacheckedin\""));
			// Job 20: checked in, the background service runs in the foreground with its notification.
			var running = (System.Collections.IDictionary)typeof(Android.Content.Context).GetField("runningServices", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
			run.Until(() => { lock (running) return (running[typeof(global::SafeZoneApp.AndroidServices.SafeZoneAppBackgroundAndroidService)] as Android.App.Service)?.ForegroundNotification != null; });
			run.Run("tap Ok");

			Assert.Contains("dialog: title \"Checkout data saved\"", run.Run("tap check_in_button"));
			run.Until(() => run.Server.CheckIns.All[0].CheckOutTimestamp != null);
			Assert.Contains("== SafeZoneApp.UI.Main.SafeZoneAppMainActivity", run.Run("tap Ok"));
		}
	}
}
