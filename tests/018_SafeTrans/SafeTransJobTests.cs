// The SafeTrans jobs (../shared/JOBS.md 21-27), each run as a user does it: the app started as Android starts it,
// against the message-server stand-in, driven through the start example's commands.
namespace SafeTrans.Tests
{
	using System.Linq;
	using System.Xml.Linq;
	using Android.App;
	using SafeTrans.UI.Main;
	using SafeTrans.UI.PrivacyPolicy;
	using SafeTrans.UI.SignIn;
	using SafeTrans.UI.TermsAndConditions;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Stanzas;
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

		// Job 21: a new install starts on the e-mail screen with the initial permission prompt; once signed in, a new start goes to the main screen.
		[Fact]
		public void StartShowsTheEmailScreenWithThePermissionPromptAndTheMainScreenWithSavedCredentials()
		{
			using var run = JobRun.Start("SafeTrans");
			Assert.Contains("== SafeTrans.UI.SignIn.SignInEmailActivity", Screen(run));
			// Without the location permission (a new install) the initial permission prompt comes first.
			if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(run.App.Application, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
			{
				run.Until(() => run.PromptButton() == "DevicePermissionsOkButton");
				Assert.Contains("DevicePermissionsInitialPermissionsPreludeTitle", Screen(run));
				Assert.Contains("DevicePermissionsForegroundLocationPermissionRequestMessage", Screen(run, "tap DevicePermissionsOkButton"));
			}

			// Every service the application registers resolves.
			var services = AndroidSafeTransStaticServices.Current;
			foreach (var property in typeof(AndroidSafeTransStaticServices).GetProperties())
			{
				Assert.NotNull(property.GetValue(services));
			}

			run.SignIn();
			run.Until(() => Front<SafeTransMainActivity>(run));

			run.Restart();
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.DoesNotContain("DevicePermissionsInitialPermissionsPreludeTitle", Screen(run));
		}

		// Job 22: the e-mail, then the password screen (forgot password sends the reset), then the main screen.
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

			run.Run($"type password {JobRun.Password}");
			run.Run("tap SignInButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.Contains($"[0] Profile \"Alice Archer\" | \"{JobRun.Email}\"", Screen(run));
			Assert.True(AndroidSafeTransStaticServices.Current.SignInService.HasSavedCredentials);
			// The token for this app is asked once, and the sign-in screens are gone: the main screen alone is on the task.
			Assert.Equal("com.soltelio.safetrans", (string)Assert.Single(Requests(run, XSafeZoneUserToken.XName)).Attribute("application"));
			Assert.IsType<SafeTransMainActivity>(Assert.Single(Activity.StartedActivities));
		}

		// Job 24: the privacy policy; the EULA prompt of a signed-in user defers, then (deferral used) accepts; then terms shows the EULA.
		[Fact]
		public void TheEulaPromptDefersThenAcceptsAndTermsThenShowsTheEula()
		{
			using var run = JobRun.SignedIn("SafeTrans");
			run.Until(() => Front<SafeTransMainActivity>(run));
			run.Run("menu PrivacyPolicy");
			run.Until(() => Front<SafeTransPrivacyPolicyActivity>(run));
			run.Run("back");
			run.Until(() => Front<SafeTransMainActivity>(run));

			// The agreement is not accepted yet: the prompt comes by itself once the main screen allows prompts.
			run.Until(() => Front<SafeTransPromptEulaActivity>(run));
			run.Run("tap deferButton");
			run.Until(() => Front<SafeTransMainActivity>(run));
			Assert.Empty(Requests(run, XSafeZoneUserEulaAccept.XName));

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
	}
}
