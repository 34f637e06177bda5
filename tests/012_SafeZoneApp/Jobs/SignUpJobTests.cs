// The SafeZone job of signing up, run as a user does it against the message-server stand-in: an unknown e-mail, the organisation,
// the data form (an empty required field refused once; a photo picked in the gallery, then cropped), the EULA, a user group, then the verify
// e-mail screen.
namespace SafeZoneApp.Tests.Jobs
{
	using System.Linq;
	using Android.Widget;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.SafeZone.Users.Protocol;
	using SolteLio.Tests.Jobs;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class SignUpJobTests
	{
		static string Front(JobRun run) => run.App.FrontActivity?.GetType().Name;

		[Fact]
		public void SignUpThroughTheDataFormThenVerifyEmail()
		{
			using var run = JobRun.Start("SafeZone");
			var text = run.App.Application;
			run.Run("type emailText carol@example.com");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignUpSelectSafeZoneActivity" && run.Run("screen").Contains("[0]  \"Campus\""));

			run.Run("tap SafeZoneListView 0");
			run.Until(() => Front(run) == "SignUpActivity");
			// The form's text fields share one id: the e-mail, the given name (#2), the family name (#3).
			Assert.Contains("data_form_text_field_input (EditText) \"carol@example.com\" disabled", run.Run("screen"));
			run.Run("type data_form_password_input_textfield_password Carol-pa55word!");
			run.Run("type data_form_password_input_textfield_confirm Carol-pa55word!");
			run.Run("type data_form_text_field_input#2 Carol");
			run.Run("type data_form_text_field_input#3");

			// The photo: from the gallery (another app), which hands back a picture file; then cropped.
			run.Run("tap data_form_photo_input_view");
			run.Run("tap " + text.GetString(Resource.String.SelectPhotoFromLibraryText));
			var picture = ScreenJobSteps.PictureFile();
			Assert.Contains("== SafeZoneApp.UI.PhotoTaking.CropActivity", run.Run("picture " + picture));
			Assert.Contains("== SafeZoneApp.UI.SignUp.SignUpActivity", run.Run("tap crop_saveButton"));

			// The family name left empty: the form is refused and stays.
			run.Run("tap btSignUpSignIn");
			Assert.Equal("SignUpActivity", Front(run));
			Assert.Equal(text.GetString(Resource.String.FieldValidationError), Toast.Showing?.Text);

			run.Run("type data_form_text_field_input#3 Carter");
			run.Run("tap btSignUpSignIn");
			Assert.Equal("SignUpEulaActivity", Front(run));
			run.Run("tap DoneButton");
			run.Until(() => Front(run) == "SignUpUserGroupsActivity" && run.Run("screen").Contains("\"Residents\""));

			run.Run("tap ListView 1 Checkbox");
			run.Until(() => run.Server.Received.Where(x => x.IsQuery).Select(x => ((XQuery)x).RequestOrResponse)
				.Any(x => x?.Name == XSafeZoneUserGroupAdd.XName && (string)x.Attribute("group") == "residents"));
			run.Run("tap DoneButton");
			run.Until(() => Front(run) == "VerifyEmailActivity");
			Assert.Contains("emailTextView (TextView) \"carol@example.com\"", run.Run("screen"));

			run.Run("tap resendButton");
			run.Until(() => run.Server.SignUps.VerifyRequests.Any());

			var signUp = run.Server.SignUps.Taken.Single();
			Assert.Equal("carol@example.com", (string)signUp.EmailAddress);
			Assert.Equal(new[] { "Carol", "Carter" }, new[] { XSafeZoneUserFields.GivenName, XSafeZoneUserFields.FamilyName }.Select(x => signUp.DataForm.GetValue(x)));
			Assert.Equal("http://localhost/eula.html", signUp.AcceptedEula.ToString());
			Assert.Equal("/api/safezones/campus.soltelio.local/user/photo", run.Server.Uploads.Single().Path);
			Assert.Equal("carol@example.com", (string)run.Server.SignUps.VerifyRequests.Single().EmailAddress);
		}

		// An address of a single sign-on domain with no account: the identity provider's page hands a sign-up token; the form opens with the
		// address, and the sign-up carries the token, up to the verify e-mail screen.
		[Fact]
		public void ASingleSignOnSignUpTokenOpensTheFormAndSignsUpWithIt()
		{
			using var run = JobRun.Start("SafeZone");
			run.Run("type emailText newcomer@sso.example.org");
			run.Run("tap nextButton");
			run.Until(() => Front(run) == "SignUpActivity");
			Assert.Contains("data_form_text_field_input (EditText) \"newcomer@sso.example.org\" disabled", run.Run("screen"));
			run.Run("type data_form_text_field_input#2 Nina");
			run.Run("type data_form_text_field_input#3 Newman");
			run.Run("tap btSignUpSignIn");
			Assert.Equal("SignUpEulaActivity", Front(run));
			run.Run("tap DoneButton");
			run.Until(() => Front(run) == "SignUpUserGroupsActivity");
			run.Run("tap DoneButton");
			run.Until(() => Front(run) == "VerifyEmailActivity");

			var signUp = run.Server.SignUps.Taken.Single();
			Assert.Equal("newcomer@sso.example.org", run.Server.Saml.EmailOf(signUp.SamlToken));
		}
	}
}
