/*
 * Holds the five services that the SAML sign-in view model uses, plus an empty SamlSignedIn type
 * that serves as that screen's navigation target.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeTrans.Services;

namespace SolteLio.Applications.SafeTrans.Screens.Saml;

public sealed class SamlSignedIn { }

/// <summary>
/// The constructor only stores the given services. It does no lookups and no work of its own.
/// </summary>
public class SamlViewModelSettings : Settings {
    [Preserve]
    public SamlViewModelSettings([NotNull] ICredentialsProviderService credentialsProviderService,
        [NotNull] IUserClientService userClientService, [NotNull] ISafeTransI18nService i18n,
        [NotNull] ISignInService signInService, [NotNull] ISafeZoneService safeZoneService) {
        CredentialsProviderService = credentialsProviderService;
        UserClientService = userClientService;
        I18nService = i18n;
        SignInService = signInService;
        SafeZoneService = safeZoneService;
    }

    public ICredentialsProviderService CredentialsProviderService { get; }
    public IUserClientService UserClientService { get; }
    public ISafeTransI18nService I18nService { get; }
    public ISafeZoneService SafeZoneService { get; }
    public ISignInService SignInService { get; }
}
