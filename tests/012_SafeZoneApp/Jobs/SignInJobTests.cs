// The SafeZone jobs of signing in and out, each run as a user does it against the message-server stand-in.
namespace SafeZoneApp.Tests.Jobs
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.SafeZone.Users.Protocol;
	using SolteLio.SafeZone.Users.Protocol.SignUp;
	using SolteLio.Tests.Jobs;
	using Xunit;

	/// <summary>
	/// Each test drives the app's screens by commands and then checks what the test server
	/// received; the collection keeps these tests from running in parallel with others that share
	/// the main dispatcher.
	/// </summary>
	[Collection("Dispatchers.Main")]
	public class SignInJobTests
	{
		/// <summary>
		/// Lazily yields every query request of this name that the server received, whether get or
		/// set; nothing is cached, so each enumeration reads the server's list again, which lets a
		/// polling wait see new requests.
		/// </summary>
		static IEnumerable<XElement> Requests(JobRun run, XName name) =>
			run.Server.Received.Where(x => x.IsQuery).Select(x => ((XQuery)x).RequestOrResponse).Where(x => x?.Name == name);

		/// <summary>
		/// Null while no activity is in front, so a name comparison stays false until one shows.
		/// </summary>
		static string Front(JobRun run) => run.App.FrontActivity?.GetType().Name;

		[Fact]
		public void AnEmailLeadsToThePasswordScreenThePreSignInOrTheOrganisationList()
		{
			using var run = JobRun.Start("SafeZone");

			run.Run("type emailText bob@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "PreSignInActivity");
			// Returns to the e-mail screen so that the next address starts the lookup again.
			run.Run("menu Home");
			run.Run("type emailText alice@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignInActivity");
			run.Run("menu Home");
			run.Run("type emailText nobody@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignUpSelectSafeZoneActivity");

			// Distinct keeps first-seen order, so the three lookups must arrive in the order the
			// addresses were typed, even if an address is asked more than once.
			Assert.Equal(new[] { "bob@example.com", "alice@example.com", "nobody@example.com" },
				Requests(run, XSafeZoneUserSignInInfo.XName).Select(x => (string)x.Attribute("email")).Distinct());
		}

		// An address of a single sign-on domain opens SamlActivity on the identity provider's page; its token signs in to the main screen.
		[Fact]
		public void ASingleSignOnAddressSignsInThroughTheIdentityProvidersPage()
		{
			const string email = "sam@sso.example.org";
			using var run = JobRun.Start("SafeZone");
			run.Run($"type emailText {email}");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SafeZoneAppMainActivity");
			// Saved credentials show that the token sign-in was kept, not just shown.
			Assert.True(AndroidSafeZoneAppStaticServices.Current.SignInService.HasSavedCredentials);
			// The account has no password and no token was asked: the stream signed in as the account carries the page's token.
			Assert.Contains(run.Server.Sessions, x => x.From?.ToBareString() == email);
			Assert.Empty(Requests(run, XSafeZoneUserToken.XName));
		}

		// A pre-registered account signs in with the password it was given, then signs up to the organisation that made it.
		[Fact]
		public void APreRegisteredSignInGoesOnToTheSignUpForm()
		{
			using var run = JobRun.Start("SafeZone");
			run.Run("type emailText bob@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "PreSignInActivity");

			run.Run("type PasswordEditText bob-password");
			run.Run("tap SignInButton");
			run.Until(() => Front(run) == "SignUpActivity");

			Assert.Contains("data_form_text_field_input (EditText) \"bob@example.com\" disabled", run.Run("screen"));
			// Single also requires that the form's details were asked exactly once; the missing
			// domain ties them to the account rather than to an e-mail domain.
			Assert.Null(Requests(run, XSafeZoneUserSignUpInfos.XName).Single().Attribute("domain"));
		}

		[Fact]
		public void ForgotPasswordSendsTheResetAndThePasswordReachesTheMainScreen()
		{
			using var run = JobRun.Start("SafeZone");
			run.Run($"type emailText {JobRun.Email}");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignInActivity");

			// The application context reads the app's own resource strings, so the checks follow
			// its localised texts.
			var text = run.App.Application;
			run.Run("tap forgot_password_link");
			// The wait comes first because Single would throw while the request has not arrived
			// yet.
			run.Until(() => Requests(run, XSafeZoneUserResetPassword.XName).Any());
			Assert.Equal(JobRun.Email, (string)Requests(run, XSafeZoneUserResetPassword.XName).Single().Attribute("email"));
			run.Until(() => run.Run("screen").Contains(text.GetString(Resource.String.PasswordResetSentDialogTitle)));
			run.Run("tap " + text.GetString(Resource.String.DialogButtonOk));

			run.SignInWithPassword();
			// After the reset, the password sign-in still asks for exactly one token.
			Assert.Single(Requests(run, XSafeZoneUserToken.XName));
		}

		[Fact]
		public void WrongPasswordShowsTheAppsError()
		{
			using var run = JobRun.Start("SafeZone");
			run.Run($"type emailText {JobRun.Email}");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignInActivity");

			var text = run.App.Application;
			run.Run("type PasswordEditText not-the-password");
			run.Run("tap SignInButton");
			run.Until(() => run.App.Screen().Contains(text.GetString(Resource.String.ErrorSignInIdentityIncorrectMessage)));

			// Dismissing the error must leave the password screen in front, and no token was
			// asked.
			run.Run("tap " + text.GetString(Resource.String.OK));
			Assert.Equal("SignInActivity", Front(run));
			Assert.Empty(Requests(run, XSafeZoneUserToken.XName));
		}

		[Fact]
		public void SignOutFromTheDrawerInvalidatesTheTokenAndLeadsToTheWelcomeScreen()
		{
			using var run = JobRun.SignedIn("SafeZone");
			var text = run.App.Application;

			run.Run("menu Home");
			var screen = run.Run("menu SignOut");
			// The confirmation must show before anything is sent; the token is invalidated only
			// after its OK.
			Assert.Contains(text.GetString(Resource.String.signoutconfirm_description), screen);
			run.Run("tap " + text.GetString(Resource.String.signoutconfirm_ok));

			run.Until(() => Front(run) == "WelcomeActivity");
			Assert.Single(Requests(run, XSafeZoneUserInvalidateTokens.XName));
			Assert.False(AndroidSafeZoneAppStaticServices.Current.SignInService.HasSavedCredentials);

			// Signed in again in the same process, the user signs out again: each runs again.
			run.SignIn();
			run.Run("menu Home");
			run.Run("menu SignOut");
			run.Run("tap " + text.GetString(Resource.String.signoutconfirm_ok));
			// The lazy query is read again on each poll; a count of two shows that the second
			// sign-out sent its own invalidation.
			run.Until(() => Requests(run, XSafeZoneUserInvalidateTokens.XName).Count() == 2);
		}
	}
}
