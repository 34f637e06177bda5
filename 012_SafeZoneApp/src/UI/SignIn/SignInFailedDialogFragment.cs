/*
 * Shows the sign-in failure dialog. The failure is stored as its string form in the fragment's
 * Arguments so it survives recreation through the parameterless constructor. OnCreate parses it
 * back as XML. An account-disabled condition gets its own message, and any other failure, or none,
 * shows the incorrect-identity message.
 */
using System.Xml.Linq;
using AndroidX.AppCompat.App;
using AndroidApp = Android.App.Application;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.UI;
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Java.Lang;
using SolteLio.Linq;

namespace SafeZoneApp.UI.SignIn
{
	public class SignInFailedDialogFragment : SolteLioDialogFragment
	{
		public const string FailureName = "failure";

		private XSaslFailure _failure;

		/// <summary>
		/// A null failure leaves Arguments unset, which later leads to the incorrect-identity
		/// message.
		/// </summary>
		public SignInFailedDialogFragment(XSaslFailure failure)
		{
			if (failure != null)
			{
				var arguments = new Bundle();
				arguments.PutString(FailureName, failure.ToString());
				Arguments = arguments;
			}
		}

		/// <summary>
		/// Used when the system recreates the fragment; the failure then comes only from the saved
		/// Arguments.
		/// </summary>
		public SignInFailedDialogFragment()
		{
		}

		protected override int GetTheme() => Resource.Style.SolteLioTheme_Dark_Dialog;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			var name = Arguments?.GetString(FailureName);
			if (name != null)
			{
				// The stored string is parsed as XML and converted back to an XSaslFailure.
				_failure = (XSaslFailure)XElement.Parse(name);
			}
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(new Android.Views.ContextThemeWrapper(Activity, Resource.Style.SolteLioTheme_Dark_Dialog));

			// Only the account-disabled condition changes the text. A missing failure counts as
			// false here.
			if (_failure?.ConditionEquals(XSaslErrors.AccountDisabled) ?? false)
			{
				builder.SetTitle(Resource.String.ErrorGenericTitle);
				builder.SetMessage(Resource.String.ErrorSignInAccountDisabled);
			}
			else
			{
				builder.SetTitle(Resource.String.ErrorSignInIdentityIncorrectTitle);
				builder.SetMessage(Resource.String.ErrorSignInIdentityIncorrectMessage);
			}

			builder.SetPositiveButton(Resource.String.OK, (object sender, DialogClickEventArgs args) => { Dismiss(); });
			builder.SetCancelable(true);
			return builder.Create();
		}
	}
}
