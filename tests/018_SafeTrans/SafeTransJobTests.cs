// The SafeTrans jobs, each run as a user does it: the app started as Android starts it,
// against the message-server stand-in, driven through the start example's commands.
namespace SafeTrans.Tests
{
	using System.Linq;
	using System.Xml.Linq;
	using Android.App;
	using AndroidX.Work;
	using SafeTrans.AndroidServices;
	using SafeTrans.UI.Main;
	using SafeTrans.UI.PrivacyPolicy;
	using SafeTrans.UI.SignIn;
	using SafeTrans.UI.TermsAndConditions;
	using SafeTrans.Workers;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.SafeZone.Assets.Protocol;
	using SolteLio.SafeZone.Users.Protocol;
	using SolteLio.Tests.Jobs;
	using Xunit;
	using Xunit.Abstractions;

	[Collection("Dispatchers.Main")]
	public class SafeTransJobTests
	{
		readonly ITestOutputHelper _output;

		public SafeTransJobTests(ITestOutputHelper output)
		{
			_output = output;
		}

		static bool Front<TActivity>(JobRun run) => run.App.FrontActivity is TActivity;

		static XElement[] Requests(JobRun run, XName name) =>
			run.Server.Received.Where(x => x.IsQuery).Select(x => ((XQuery)x).RequestOrResponse).Where(x => x?.Name == name).ToArray();

		string Screen(JobRun run, string command = "screen")
		{
			var screen = run.Run(command);
			_output.WriteLine("> " + command);
			_output.WriteLine(screen);
			return screen;
		}

		// A new install starts on the e-mail screen with the initial permission prompt; once signed in, a new start goes to the main screen.
		[Fact]
		public void StartShowsTheEmailScreenWithThePermissionPromptAndTheMainScreenWithSavedCredentials()
		{
			using var run = JobRun.Start("SafeTrans");
			Assert.Contains("== SafeTrans.UI.SignIn.SignInEmailActivity", Screen(run));
			run.Until(() => run.PromptButton() == "DevicePermissionsOkButton");
			Assert.Contains("DevicePermissionsInitialPermissionsPreludeTitle", Screen(run));
			Assert.Contains("DevicePermissionsForegroundLocationPermissionRequestMessage", Screen(run, "tap DevicePermissionsOkButton"));

			// Every service the application registers resolves.
			var services = AndroidSafeTransStaticServices.Current;
			foreach (var property in typeof(AndroidSafeTransStaticServices).GetProperties())
			{
				Assert.NotNull(property.GetValue(services));
			}

			// The main screen opens; the EULA prompt, still pending, may already stand over it.
			run.SignIn();
			run.Until(() => Front<SafeTransMainActivity>(run) || Front<SafeTransPromptEulaActivity>(run));

			run.Restart();
			run.Until(() => Front<SafeTransMainActivity>(run) || Front<SafeTransPromptEulaActivity>(run));
			Assert.DoesNotContain("DevicePermissionsInitialPermissionsPreludeTitle", Screen(run));
		}

		// The e-mail, then the password screen (forgot password sends the reset; a wrong password shows the app's error), then the main screen.
		[Fact]
		public void SignInTakesTheEmailThenThePasswordToTheMainScreenAndForgotPasswordSendsTheReset()
		{
			using var run = JobRun.Start("SafeTrans");
			run.Run($"type signInEmailEdit {JobRun.Email}");
			run.Run("tap nextButton");
			run.Until(() => Front<SignInActivity>(run));
			Assert.Contains($"email (TextView) \"{JobRun.Email}\"", Screen(run));

			run.Run("tap ForgotPasswordLink");
			run.Until(() => Screen(run).Contains("Password reset sent"));
			Assert.Equal(JobRun.Email, (string)Assert.Single(Requests(run, XSafeZoneUserResetPassword.XName)).Attribute("email"));
			run.Run("tap OK");

			// A wrong password: the app's own error, and the password screen stays.
			run.Run("type password not-the-password");
			run.Run("tap SignInButton");
			run.Until(() => run.App.Screen().Contains("The email address or password is incorrect."));
			run.Run("tap OK");
			Assert.True(Front<SignInActivity>(run));
			Assert.Empty(Requests(run, XSafeZoneUserToken.XName));

			run.Run($"type password {JobRun.Password}");
			run.Run("tap SignInButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.Contains($"[0] Profile \"Alice Archer\" | \"{JobRun.Email}\"", Screen(run));
			Assert.True(AndroidSafeTransStaticServices.Current.SignInService.HasSavedCredentials);
			// The token for this app is asked once, and the sign-in screens are gone: the main screen alone is on the task.
			Assert.Equal("com.soltelio.safetrans", (string)Assert.Single(Requests(run, XSafeZoneUserToken.XName)).Attribute("application"));
			Assert.IsType<SafeTransMainActivity>(Assert.Single(Activity.StartedActivities));
		}

		// A pending account (signed up, not yet approved) is told so and gets no token; the sign-in button takes a second try.
		[Fact]
		public void APendingAccountIsToldItIsPendingAndGetsNoTokenAndMayTryAgain()
		{
			using var run = JobRun.Start("SafeTrans");
			run.Server.Data.Accounts.Add(new global::MessageServer.ServerData.Account { Email = "pat@example.com", Password = "pat-password", Pending = true, Applications = { "com.soltelio.safetrans" } });
			run.Run("type signInEmailEdit pat@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front<SignInActivity>(run));
			run.Run("type password pat-password");
			run.Run("tap SignInButton");
			run.Until(() => Android.Widget.Toast.Showing?.Text == "Your registration is pending approval.");
			Assert.DoesNotContain("SignInButton (Button) disabled", Screen(run, "wait 1"));
			Assert.Empty(Requests(run, XSafeZoneUserToken.XName));
		}

		// An address of a single sign-on domain opens SamlActivity on the identity provider's page (the stand-in's); a sign-up token
		// shows the app's "not registered" dialog; the token the page hands back for an account signs in, without a password, up to the
		// main screen with the account's profile.
		[Fact]
		public void SingleSignOnSignsInWithThePagesTokenToTheMainScreen()
		{
			const string email = "sam@sso.example.org";
			using var run = JobRun.Start("SafeTrans");
			run.Run("type signInEmailEdit newcomer@sso.example.org");
			run.Run("tap nextButton");
			run.Until(() => Front<SamlActivity>(run) && run.Run("screen").Contains("AccountNotRegisteredAlertViewTitle"));
			run.Run("tap ErrorOkButton");
			Assert.DoesNotContain(run.Server.Sessions, x => x.From?.ToBareString() == "newcomer@sso.example.org");
			Screen(run, "menu Home");
			run.Run($"type signInEmailEdit {email}");
			run.Run("tap nextButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.Contains($"[0] Profile \"Sam Sterling\" | \"{email}\"", Screen(run));
			Assert.True(AndroidSafeTransStaticServices.Current.SignInService.HasSavedCredentials);
			// The stand-in saw the token sign-in: the account has no password and no token was asked, so the stream signed in as the
			// account carries the page's token; the status was asked on it.
			Assert.NotEmpty(Requests(run, XSafeZoneUserSignInStatus.XName));
			Assert.Contains(run.Server.Sessions, x => x.From?.ToBareString() == email);
			Assert.Empty(Requests(run, XSafeZoneUserToken.XName));
		}

		// The privacy policy; the EULA prompt of a signed-in user defers, then (deferral used) accepts; then terms shows the EULA.
		[Fact]
		public void TheEulaPromptDefersThenAcceptsAndTermsThenShowsTheEula()
		{
			using var run = JobRun.SignedIn("SafeTrans");

			// The agreement is not accepted yet: the prompt comes by itself once the main screen allows prompts.
			run.Until(() => Front<SafeTransPromptEulaActivity>(run));
			run.Run("tap deferButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.Empty(Requests(run, XSafeZoneUserEulaAccept.XName));

			run.Run("menu PrivacyPolicy");
			run.Until(() => Front<SafeTransPrivacyPolicyActivity>(run));
			run.Run("back");
			run.Until(() => Front<SafeTransMainActivity>(run));

			run.Run("menu TermsAndConditions");
			run.Until(() => Front<SafeTransPromptEulaActivity>(run));
			Assert.Contains("deferButton (LinearLayout) disabled", Screen(run));
			run.Run("tap acceptButton");
			run.Until(() => Requests(run, XSafeZoneUserEulaAccept.XName).Length == 1);
			run.Until(() => !AndroidSafeTransStaticServices.Current.EulaService.PendingEulas.Any());

			run.Run("menu TermsAndConditions");
			run.Until(() => Front<SafeTransViewEulaActivity>(run));
			Assert.Equal("http://localhost/eula.html", run.App.FrontActivity.Intent.DataString);
		}

		// The drawer shows the profile and version; profile, support and version leave the main screen; sign out goes back to the e-mail screen.
		[Fact]
		public void TheDrawerShowsTheProfileAndSignOutGoesBackToTheEmailScreen()
		{
			using var run = JobRun.SignedIn("SafeTrans");
			run.Until(() => Front<SafeTransPromptEulaActivity>(run));
			run.Run("tap deferButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			var screen = Screen(run);
			Assert.Contains($"[0] Profile \"Alice Archer\" | \"{JobRun.Email}\"", screen);
			Assert.Contains("VersionButton \"Version\" | \"0.0.0.0\"", screen);
			foreach (var row in new[] { "Profile", "Feedback", "VersionButton" })
			{
				Assert.Contains("== SafeTrans.UI.Main.SafeTransMainActivity", Screen(run, "menu " + row));
			}

			run.Run("menu SignOut");
			run.Until(() => Front<SignInEmailActivity>(run));
			Assert.IsType<SignInEmailActivity>(Assert.Single(Activity.StartedActivities));
			Assert.False(AndroidSafeTransStaticServices.Current.SignInService.HasSavedCredentials);
			Assert.Single(Requests(run, XSafeZoneUserInvalidateTokens.XName));
		}

		// With saved credentials the workers are scheduled and publish the software; boot starts the boot worker; in service the
		// "active" notification shows and the asset reports its status and the places it moves to.
		[Fact]
		public void SignedInTheWorkersRunAndInServiceTheAssetReportsItsPlaces()
		{
			using var run = JobRun.SignedIn("SafeTrans");
			run.Until(() => Front<SafeTransPromptEulaActivity>(run));
			run.Run("tap deferButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			var work = WorkManager.GetInstance(run.App.Application);
			Assert.NotNull(work.GetUniqueWork(SafeTransVersionCheckWorker.JobId));
			Assert.NotNull(work.GetUniqueWork(SafeTransConfigRefreshWorker.JobId));
			Assert.NotNull(work.GetUniqueWork(SafeTransSoftwarePublishingWorker.JobId));
			Assert.Null(work.GetUniqueWork(SafeTransWatchDogWorker.JobId));
			run.Until(() => Requests(run, XName.Get("softwareinfo", "urn:xmpp:dataforms:softwareinfo")).Any());
			Assert.DoesNotContain("Exception", Screen(run, "boot"));

			Assert.Contains("in_service_switch (SwitchCompat) \"In service\" checked", Screen(run, "tap in_service_switch"));
			run.Until(() => work.GetUniqueWork(SafeTransWatchDogWorker.JobId) != null);
			run.Until(() => run.Run("notifications").Contains("notification: title \"SafeTrans is active\""));
			var asset = (XAccountId)JobRun.Email;
			run.Until(() => run.Server.Assets.StatusOf(asset) != XSafeZoneAssetStatuses.Offline);
			run.Until(() =>
			{
				run.Run("location 52.3731 4.8922");
				return run.Server.Assets.Locations.Any(x => x.Id == asset && x.Location?.Latitude == 52.3731);
			});
		}
	}
}
