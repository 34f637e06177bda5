/*
 * Immutable navigation target holding the sign-up info and token that SamlViewModel passes on
 * after putting a required email field at the front of the form.
 */
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.Linq;
using SolteLio.UI;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.Applications.SafeZoneApp.Screens.Saml
{
	[CancelAsync]
	public sealed class SamlSignUp
	{
		#region Construction

		public SamlSignUp([NotNull] XSafeZoneUserSignUpInfo signUpInfo, [NotNull] string token)
		{
			SignUpInfo = signUpInfo;
			Token      = token;
		}
		#endregion

		#region Property Accessors/Mutators

		public XSafeZoneUserSignUpInfo SignUpInfo { get; }
		public string                  Token      { get; }
		#endregion
	}
}
