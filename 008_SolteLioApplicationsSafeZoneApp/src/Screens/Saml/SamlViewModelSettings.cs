/*
 * Bundles the services SamlViewModel depends on into one constructor argument, each exposed
 * read-only as supplied.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Saml
{
	[CancelAsync]
	public class SamlViewModelSettings : SolteLio.Settings
	{
		#region Construction

		[Preserve]
		public SamlViewModelSettings(
			[NotNull] ICredentialsProviderService credentialsProviderService,
			[NotNull] ISafeZoneAppI18nService     i18nService,
			[NotNull] ISignInService              signInService,
			[NotNull] IUserClientService          userClientService,
			[NotNull] ISafeZoneService            safeZoneService,
			[NotNull] ISmsAuthService             smsAuthService)
		{
			CredentialsProviderService  = credentialsProviderService;
			I18nService                 = i18nService;
			SignInService               = signInService;
			UserClientService           = userClientService;
			SafeZoneService             = safeZoneService;
			SmsAuthService              = smsAuthService;
		}
		#endregion

		#region Property Accessors/Mutators

		/// <summary>
		/// Receives the raw browser token before the sign-in status request is made.
		/// </summary>
		public ICredentialsProviderService    CredentialsProviderService      { get; }
		public ISafeZoneAppI18nService        I18nService                     { get; }
		/// <summary>
		/// Stores the token against a user id, persists it, and performs the sign-in.
		/// </summary>
		public ISignInService                 SignInService                   { get; }
		/// <summary>
		/// Supplies the user client used for the sign-in status and sign-up info requests.
		/// </summary>
		public IUserClientService             UserClientService               { get; }
		public ISafeZoneService               SafeZoneService                 { get; }
		public ISmsAuthService                SmsAuthService                  { get; }
		#endregion
	}
}
