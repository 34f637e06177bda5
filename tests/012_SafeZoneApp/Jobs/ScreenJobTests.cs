namespace SolteLio.Tests.Jobs
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Linq;
	using Android.App;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.Messaging;
	using SolteLio.SafeZone.Notifications.Protocol;
	using SolteLio.SafeZone.Tips.Protocol;
	using SolteLio.SafeZone.Users.Protocol;
	using Xunit;
	using static ScreenJobSteps;

	// The SafeZone jobs of the main screen's drawer and buttons (tips, map and regions, notification history and user groups,
	// profile, settings and languages, diagnostics, the EULA and the web pages, the torch), each through the app's start,
	// the sign-in and the screens, against the message-server stand-in.
	[Collection("Dispatchers.Main")]
	public class ScreenJobTests
	{
		[Fact]
		public void TheNotificationHistoryListsTheAccountsNotifications()
		{
			using var run = SignedInToMain();

			run.Run("menu Notifications");

			run.Until(() => run.Run("screen").Contains("Welcome\" | \"Check in when you walk home late"));
			Assert.Equal("HistoricalNotificationsActivity", Front(run));
			Assert.NotEmpty(Requests(run, XSafeZoneMyNotifications.XName, "get"));
		}

		[Fact]
		public void AGroupTickedOnTheUserGroupsScreenBecomesAMembership()
		{
			using var run = SignedInToMain();
			run.Run("menu Notifications");
			run.Run("tap user_group_manage_button");
			run.Until(() => run.Run("screen").Contains("[2]  \"Residents\""));
			Assert.Equal("UserGroupsActivity", Front(run));

			run.Run("tap ListView 2 Checkbox");

			run.Until(() => Requests(run, XSafeZoneUserGroupAdd.XName, "set").Length == 1);
			Assert.Equal("residents", (string)((XSafeZoneUserGroupAdd)Requests(run, XSafeZoneUserGroupAdd.XName, "set")[0]).GroupId);
		}

		[Fact]
		public void ATipOfAPickedCategoryIsSentWithItsText()
		{
			using var run = SignedInToMain();

			run.Run("menu ReportTip");
			run.Until(() => run.Run("screen").Contains("      \"Theft\""));
			run.Run("tap Theft");
			run.Until(() => Front(run) == "TipComposerActivity");
			Assert.Contains("- (Editor) \"Bike taken from the rack\"", run.Run("type Editor Bike taken from the rack"));
			// A photo from the gallery (another app), which hands back a picture file.
			run.Run("tap Tips add photo");
			run.Run("tap Select photo from library");
			var picture = PictureFile();
			Assert.Contains("== SafeZoneApp.UI.Tips.TipComposerActivity", run.Run("picture " + picture));
			run.Run("tap Tips send");

			run.Until(() => Front(run) == "SafeZoneAppMainActivity");
			var tip = run.Server.Tips.Sent.Single();
			Assert.Equal((XStringId)"theft", tip.CategoryId);
			Assert.Equal("Bike taken from the rack", tip.Summary);
			Assert.Equal((XAccountId)JobRun.Email, tip.RaiserId);
			Assert.True(tip.HasPhoto);
		}

		// The safe zone sets the action button to a preselected category: its tap opens the composer with that category.
		[Fact]
		public void ThePreselectedTipButtonOpensTheComposerWithItsCategory()
		{
			using var run = JobRun.Start("SafeZone");
			var fields = (Newtonsoft.Json.Linq.JObject)run.Server.Data.SafeZone["features"].First(f => (string)f["name"] == "com.soltelio.safezoneapp")["fields"];
			fields.Add("action_button_1_mode_id", "tip_reporting_preselected");
			fields.Add("action_button_1_preselected_tip_category", "theft");
			fields.Add("action_button_1_preselected_tip_category_text", "Report theft");
			run.SignIn();
			AlertJobTests.Ready(run);

			Assert.Contains("label (TextView) \"Report theft\"", run.Run("screen"));
			run.Run("tap action_button_1");

			run.Until(() => Front(run) == "TipComposerActivity");
			Assert.Equal("Theft", run.App.FrontActivity.Title);
		}

		[Fact]
		public void TheEulaOpensFromItsPromptWhichDefersAndThePrivacyPolicyOpens()
		{
			using var run = JobRun.SignedIn("SafeZone");
			run.Until(() => PassPermissionPrompts(run) && Front(run) == "SafeZoneAppPromptEulaActivity");

			run.Run("tap EulaUrlLabel");
			run.Until(() => Front(run) == "SafeZoneAppViewEulaActivity");
			Assert.Contains("- (SolteLioWebView) http://localhost/eula.html", run.Run("screen"));
			run.Run("menu Home");
			run.Until(() => Front(run) == "SafeZoneAppPromptEulaActivity");
			run.Run("tap DeferButton");
			run.Until(() => Front(run) == "SafeZoneAppMainActivity");
			Assert.Empty(Requests(run, XSafeZoneUserEulaAccept.XName, "set"));

			run.Run("menu PrivacyPolicy");
			run.Until(() => Front(run) == "SafeZoneAppPrivacyPolicyActivity");
			Assert.Contains("- (SolteLioWebView) https://", run.Run("screen"));
		}

		[Fact]
		public void TheMapShowsTheZonesAndARegionPickedFromTheListShowsItsOwn()
		{
			using var run = SignedInToMain();

			run.Run("menu menu_item_map");
			run.Until(() => Front(run) == "MapActivity");
			var activity = (AndroidX.AppCompat.App.AppCompatActivity)run.App.FrontActivity;
			var fragment = activity.SupportFragmentManager.FindFragmentByTag("SupportMapFragment");
			var map = (Android.Gms.Maps.GoogleMap)fragment.GetType().GetField("map", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fragment);
			Assert.Single(map.Polygons);
			run.Run("menu Home");
			run.Until(() => Front(run) == "SafeZoneAppMainActivity");

			run.Run("menu Regions");
			run.Until(() => run.Run("screen").Contains("[1]  \"The Quad\""));
			run.Run("tap selectRegionListView 1");

			run.Until(() => Front(run) == "RegionsActivity");
			Assert.Contains("regionLabel (TextView) \"The Quad\"", run.Run("screen"));
		}

		[Fact]
		public void DiagnosticsShowTheChecks()
		{
			using var run = SignedInToMain();

			run.Run("menu Diagnostics");
			run.Until(() => Front(run) == "DiagnosticsActivity");
			var screen = "";
			run.Until(() => (screen = run.Run("screen")).Contains("\"Diagnostics cell TCP: Diagnostics ready\"") && screen.Contains("\"Diagnostics cell HTTPS: Diagnostics ready\""));
			var cells = screen.Split(Environment.NewLine).SkipWhile(l => !l.Contains("(TableView)")).Skip(1).TakeWhile(l => l.StartsWith("      \"", StringComparison.Ordinal)).ToArray();
			// Each value the view models expose shows: network with latency, location, push, SMS and phone.
			Assert.Equal(15, cells.Length);
			Assert.DoesNotContain(cells, c => c.EndsWith(": \"", StringComparison.Ordinal));
			// The stand-in is a GSM phone without a SIM: no network to send an SMS on.
			Assert.Contains("      \"Diagnostics cell SMS: Sms diagnostics no network\"", cells);
			// The stand-in phone has one network up, Wi-Fi with internet, and its location providers on.
			Assert.Contains("      \"Diagnostics cell connection: Network diagnostics connected\"", cells);
			Assert.Contains("      \"Diagnostics cell GPS: Diagnostics ready\"", cells);
			Assert.Contains(cells, c => c.StartsWith("      \"Diagnostics cell push notifications: Push diagnostics ", StringComparison.Ordinal));
			// The push check runs on opening the page: its test request reaches the server.
			run.Until(() => Requests(run, SolteLio.Messaging.Modules.PushNotifications.Protocol.XPushTest.XName, "set").Length > 0);
		}

		// The phone stand-in has no camera flash: the torch button asks for the camera and then says the torch is unavailable.
		[Fact]
		public void TheTorchButtonAsksForTheCameraAndSaysWhetherATorchIsThere()
		{
			using var run = SignedInToMain();
			// The wellbeing feature is off: its button does not show.
			Assert.DoesNotContain("button_panel_wellbeing", run.Run("screen"));

			var screen = run.Run("tap action_button_1");

			Assert.Contains("message \"Device permissions torch permission request\"", screen);
			run.Until(() => PassPermissionPrompts(run));
			Assert.Contains("label (TextView) \"Torch unavailable\"", run.Run("tap action_button_1"));
		}

		[Fact]
		public void AProfileChangeIsSentToTheServer()
		{
			using var run = SignedInToMain();
			run.Run("menu Profile");
			run.Until(() => run.Run("screen").Contains("\"Alice\""));
			run.Run("type data_form_text_field_input Alicia");
			run.Run("type data_form_text_field_input#2 Atkins");
			run.Run("type data_form_input_mobile_number_number +447400123456");
			run.Run("tap buttonOk");

			run.Until(() => Front(run) == "SafeZoneAppMainActivity");
			var set = (XSafeZoneUserProfile)Requests(run, XSafeZoneUserProfile.XName, "set").Single();
			Assert.Equal("Alicia", set.Fields.GivenName);
			Assert.Equal("Atkins", set.Fields.FamilyName);
			Assert.Equal("+447400123456", set.Fields.MobilePhone.ToString());
		}

		[Fact]
		public void TheAcceptedEulaIsSentAndThePromptClosesToTheMainScreen()
		{
			using var run = SignedInToMain(acceptEula: true);

			Assert.NotEmpty(Requests(run, XSafeZoneUserEulaAccept.XName, "set"));
		}

		[Fact]
		public void SettingsKeepTheChoicesAndShowTheLanguagePage()
		{
			using var run = SignedInToMain();
			run.Run("menu Settings");
			run.Until(() => Front(run) == "SettingsActivity");

			// Auto check-in asks for the location permissions first; the user answers before going on.
			run.Run("tap activity_settings_auto_check_in_check_box");
			run.Until(() => PassPermissionPrompts(run));
			run.Run("tap activity_settings_new_app_update_available_check_box");
			run.Run("tap activity_settings_location_profile_high_accuracy");
			run.Until(() => PassPermissionPrompts(run));
			run.Run("back");
			run.Run("menu Settings");

			var screen = run.Run("screen");
			Assert.Contains("activity_settings_auto_check_in_check_box (CheckBox) checked", screen);
			Assert.Contains("activity_settings_new_app_update_available_check_box (CheckBox) unchecked", screen);
			Assert.Contains("activity_settings_location_profile_high_accuracy (RadioButton) checked", screen);
			var labels = screen.Split(Environment.NewLine).Where(l => l.StartsWith("    - (Label) ", StringComparison.Ordinal)).Select(l => l.Substring(14).Trim('"')).ToArray();
			Assert.Equal(new[] { "Language instructions", "Language dutch", "Language english", "Language french", "Language german", "Language portuguese", "Language spanish", "Language welsh" }, labels);
		}
	}
}
