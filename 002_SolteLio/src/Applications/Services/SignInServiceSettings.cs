/*
 * Bundles the services needed for signing in, each passed once to the constructor and exposed as a
 * read-only property, together with an AutoSignIn flag that starts on.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
	public class SignInServiceSettings : Settings
	{
		bool _autoSignIn;

		[PreserveAttribute]
		public SignInServiceSettings([NotNull] IUserClientService userClientService, [NotNull] IUserIdService userIdService, [NotNull] ISecretService secretService, [NotNull] ICredentialsProviderService credentialsProviderService, [NotNull] IClientChannelService clientChannelService, [NotNull] IHttpService httpService, [NotNull] IServiceResolverService resolverService)
		{
			// Auto sign-in is on by default; callers can turn it off through AutoSignIn.
			_autoSignIn = true;

			UserClientService = userClientService;
			UserIdService = userIdService;
			SecretService = secretService;
			CredentialsProviderService = credentialsProviderService;
			ClientChannelService = clientChannelService;
			HttpService = httpService;
			ResolverService = resolverService;
		}


		/// <summary>
		/// Reads and writes the field directly, with no checks.
		/// </summary>
		public bool AutoSignIn
		{
			get => _autoSignIn;
			set => _autoSignIn = value;
		}

		/// <summary>
		/// Set only in the constructor, so these references never change afterwards.
		/// </summary>
		public IClientChannelService ClientChannelService { get; }

		public ICredentialsProviderService CredentialsProviderService { get; }

		public IHttpService HttpService { get; }

		public ISecretService SecretService { get; }

		public IUserClientService UserClientService { get; }

		public IUserIdService UserIdService { get; }

		public IServiceResolverService ResolverService { get; }
	}
}
