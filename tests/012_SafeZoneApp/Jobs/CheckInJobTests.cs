namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Linq;
	using Xunit;
	using static AlertJobTests;
	using static ScreenJobSteps;

	// Check in and out on the main screen (the device walks inside the campus region as it does so); the low-battery warning while checked in.
	[Collection("Dispatchers.Main")]
	public class CheckInJobTests
	{
		[Fact]
		public void CheckInThenCheckOutAreSentAndConfirmedAndALowBatteryWhileCheckedInIsWarnedOf()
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
			// Checked in, the background service runs in the foreground with its notification.
			run.Until(() => run.Run("notifications").Contains("notification: title \"Checked in notification\""));
			run.Run("tap Ok");

			// Checked in, the battery runs down to the site's warning level (five above its alert level of 10): the user is warned.
			Assert.Contains("notification: title \"Low battery", run.Run("battery 14"));

			Assert.Contains("dialog: title \"Checkout data saved\"", run.Run("tap check_in_button"));
			run.Until(() => run.Server.CheckIns.All[0].CheckOutTimestamp != null);
			Assert.Contains("== SafeZoneApp.UI.Main.SafeZoneAppMainActivity", run.Run("tap Ok"));
		}

		// The timer's countdown pickers turned to 1 h 30 min (the device's place known): the check-in escalates that long after it is made.
		[Fact]
		public void ATimedCheckInEscalatesAfterThePickedCountdown()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);
			run.Run("location 51.5 -0.10");

			run.Run("tap check_in_timer_button");
			run.Run("pick countdown_hours_picker 1");
			Assert.Contains("countdown_minutes_picker (NumberPicker) value 30", run.Run("pick countdown_minutes_picker 30"));
			run.Run("tap check_in_timer_configuration_confirm_button");
			WalkUntil(run, () => run.Server.CheckIns.All.Count > 0);

			var checkIn = Assert.Single(run.Server.CheckIns.All);
			Assert.Equal(90, (checkIn.EscalateTimestamp.Value - checkIn.CheckInTimestamp.Value).TotalMinutes, 0);
		}
	}
}
