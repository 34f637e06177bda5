namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Linq;
	using System.Xml.Linq;
	using SolteLio.Messaging;
	using Xunit;
	using static ScreenJobSteps;

	[Collection("Dispatchers.Main")]
	public class AlertJobTests
	{
		[Fact]
		public void HelpCountsDownThenRaisesTheHelpAlertWithThePlaceAndShowsItsProgress()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);
			run.Run("location 51.5 -0.10");

			// The device stands where it already was: the fix it has is the alert's place.
			Assert.Contains("TitleView (TextView) \"Alert cancel\"", run.Run("tap HelpButton"));
			Assert.Empty(run.Server.Alerts.Raised);
			run.Until(() => run.Server.Alerts.Raised.Count > 0);

			var alert = Assert.Single(run.Server.Alerts.Raised);
			Assert.Equal("help", alert.Type);
			Assert.Equal(51.5, alert.Location.Latitude.Value, 2);
			run.Until(() => run.App.Screen().Contains("Alert progress sent"));

			// The device moves on: a later place reaches the server as the alert's.
			var first = alert.Location.Latitude.Value;
			WalkUntil(run, () => alert.Location.Latitude.Value != first);
		}

		[Fact]
		public void ASecondPressDuringTheCountdownCancelsIt()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);

			Assert.Contains("TitleView (TextView) \"Alert cancel\"", run.Run("tap FirstAidButton"));
			Assert.Contains("TitleView (TextView) \"Alert default first aid\"", run.Run("tap FirstAidButton"));

			// Past the five-second countdown, with the device's fixes coming in, the buttons still show and nothing was raised.
			run.Run("wait 5.5");
			var fixes = 0;
			WalkUntil(run, () => fixes++ >= 8);
			Assert.Contains("TitleView (TextView) \"Alert default first aid\"", run.App.Screen());
			Assert.Empty(run.Server.Alerts.Raised);
		}

		[Fact]
		public void FiveRapidPressesRaiseADuressAlert()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);

			run.Run("taps 5 HelpButton");
			WalkUntil(run, () => run.Server.Alerts.Raised.Count > 0);

			Assert.Equal("duress", Assert.Single(run.Server.Alerts.Raised).Type);
		}

		// The responder acknowledges the raised alert; the user calls the responders, then cancels the alert, confirming.
		[Fact]
		public void AnAcknowledgedAlertShowsSoAndTheUserCallsThenCancelsIt()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);
			run.Run("tap HelpButton");
			WalkUntil(run, () => run.Server.Alerts.Raised.Count > 0);

			run.Server.Alerts.Acknowledge(run.Server.Alerts.Raised[0].Id);
			run.Until(() => run.App.Screen().Contains("StatusLabel (TextView) \"Alert progress acknowledged\""));
			// The call button dials the region's help number (the safe zone's helpcall feature) in the phone's dialer.
			run.Run("tap callButtonButton");
			run.Until(() => PassPermissionPrompts(run) && run.App.Screen().Contains("== another app: android.intent.action.CALL tel:+15550100200"));
			run.Run("back");
			Assert.Contains("buttons: [Yes] [No]", run.Run("tap cancelButton"));
			run.Run("tap Yes");

			run.Until(() => run.Server.Alerts.Raised[0].State == SolteLio.SafeZone.Alerts.Protocol.XSafeZoneAlertStates.Canceled);
			run.Until(() => run.App.Screen().Contains("TitleView (TextView) \"Alert default help\""));
		}

		// A responder writes in the user's room; the user opens the chat from the alert, reads the history and answers.
		[Fact]
		public void DuringAnAlertTheUserChatsWithTheResponder()
		{
			using var run = JobRun.SignedIn("SafeZone");
			Ready(run);
			run.Run("tap HelpButton");
			WalkUntil(run, () => run.Server.Alerts.Raised.Count > 0);
			var alert = run.Server.Alerts.Raised[0];
			run.Server.Chat.Post(alert.SafeZoneId, (XStringId)(XId)alert.RaiserId, (XAccountId)"responder@soltelio.local", "We are on our way");
			run.Until(() => run.App.Screen().Contains("chatButton (View)" + Environment.NewLine));

			run.Run("tap chatButton");
			run.Until(() => run.App.Screen().Contains("\"We are on our way\""));
			// The responder writes again while the history shows: the list takes it as the screen reads it.
			run.Server.Chat.Post(alert.SafeZoneId, (XStringId)(XId)alert.RaiserId, (XAccountId)"responder@soltelio.local", "Stay where you are");
			run.Until(() => run.App.Screen().Contains("\"Stay where you are\""));
			run.Run("type ChatInputTextField Thank you");
			run.Run("tap SendChatMessageButton");

			var room = Assert.Single(run.Server.Chat.Rooms);
			run.Until(() => room.Events.Any(e => e.Message?.Text == "Thank you" && e.ParticipantId == (XAccountId)JobRun.Email));
			Assert.Contains(run.Server.Received, s => ((XElement)s).Descendants().Any(x => x.Name.LocalName == "typing"));
			Assert.Contains("\"Thank you\"", run.App.Screen());

			// A photo from the gallery (another app) goes up as a file of the user's own room, which holds it as a file event.
			run.Run("tap TakeChatPhotoButton");
			run.Run("tap Select photo from library");
			var picture = PictureFile();
			Assert.Contains("== SafeZoneApp.UI.Chat.ChatActivity", run.Run("picture " + picture));
			run.Until(() => run.Server.Uploads.Any(u => u.Path.StartsWith("/api/safezone/messages/rooms/default/files?timestamp=", StringComparison.Ordinal)));
			Assert.Equal(System.IO.File.ReadAllBytes(picture), run.Server.Uploads.Single().Body);
			run.Until(() => room.Events.Any(e => e.IsImage && e.ParticipantId == (XAccountId)JobRun.Email));
		}

		// A tap on the Quick Settings tile raises the alert at once, with no countdown; before the sign-in
		// it raises nothing (as an alert device's button), so the signed-in user meets the EULA prompt as ever.
		[Fact]
		public void TheQuickSettingsTileRaisesTheAlert()
		{
			using var run = JobRun.Start("SafeZone");
			run.Run("tile");
			run.SignIn();
			Assert.DoesNotContain("Alert progress", run.App.Screen());
			Ready(run);
			Assert.Empty(run.Server.Alerts.Raised);

			Assert.Contains("StatusLabel (TextView) \"Alert progress getting location\"", run.Run("tile"));
			WalkUntil(run, () => run.Server.Alerts.Raised.Count > 0);

			Assert.Equal(51.5, Assert.Single(run.Server.Alerts.Raised).Location.Latitude.Value, 2);
			run.Until(() => run.App.Screen().Contains("Alert progress sent"));
		}

		// After the sign-in, as a user does: the permission prompts answered as they come, the EULA accepted,
		// back on the main screen with no prompt left.
		internal static void Ready(JobRun run)
		{
			run.Until(() => PassPermissionPrompts(run) && Front(run) == "SafeZoneAppPromptEulaActivity");
			run.Run("tap AcceptButton");
			run.Until(() => PassPermissionPrompts(run) && Front(run) == "SafeZoneAppMainActivity");
		}

		// The device walks north (about 11 m a step, as a phone reports its fixes; a permission prompt met on the way is answered) until the condition holds.
		internal static void WalkUntil(JobRun run, Func<bool> condition)
		{
			for (var step = 0; step < 40 && !condition(); step++)
			{
				PassPermissionPrompts(run);
				run.Run(FormattableString.Invariant($"location {51.5 + step * 0.0001} -0.10"));
			}
			Assert.True(condition());
		}
	}
}
