/*
 * Shows a SignInFailedDialogFragment for several SASL errors and checks the wording: a disabled
 * account gets "Account locked", not-authorized gets "Sign in failed", a null error gets the
 * incorrect-credentials message, and the positive button dismisses the dialog.
 */
namespace SafeTrans.Tests.UI.SignIn
{
	using System.Linq;
	using Android.App;
	using AndroidX.AppCompat.App;
	using SafeTrans.UI.SignIn;
	using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
	using Xunit;

	public class SignInFailedDialogFragmentTests
	{
		/// <summary>
		/// Shows the fragment on a fresh activity's fragment manager, after which fragment.Dialog
		/// holds the dialog, cast to the AppCompat type.
		/// </summary>
		private static AndroidX.AppCompat.App.AlertDialog ShowFor(SignInFailedDialogFragment fragment)
		{
			fragment.Show(new AppCompatActivity().SupportFragmentManager, "failed");
			return (AndroidX.AppCompat.App.AlertDialog)fragment.Dialog;
		}

		[Fact]
		public void ADisabledAccountIsToldItIsLockedAndAnyOtherFailureThatTheSignInIsInvalid()
		{
			// The failure travels in the fragment's arguments as XML, as across a recreation.
			var locked = ShowFor(new SignInFailedDialogFragment(XSaslErrors.AccountDisabled));
			var invalid = ShowFor(new SignInFailedDialogFragment(XSaslErrors.NotAuthorized));
			var unknown = ShowFor(new SignInFailedDialogFragment(null));

			Assert.Equal("Account locked", locked.Title);
			Assert.Equal("Sign in failed", invalid.Title);
			Assert.Equal("The email address or password is incorrect.", unknown.Message);

			locked.GetButton((int)Android.Content.DialogButtonType.Positive).PerformClick();
			Assert.DoesNotContain(locked, Dialog.Showing);
		}
	}
}
