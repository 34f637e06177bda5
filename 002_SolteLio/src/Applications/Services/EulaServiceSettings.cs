/*
 * Bundles the six services that EULA handling uses into one settings object. The services are
 * supplied once through the constructor and exposed as get-only properties.
 */
using SolteLio.Annotations;

// ReSharper disable once CheckNamespace
namespace SolteLio.Applications.Services
{
    public class EulaServiceSettings : Settings
    {
        /// <summary>
        /// Preserve tells the linker to keep this constructor even when no code calls it directly.
        /// </summary>
        [Preserve]
        public EulaServiceSettings([NotNull] ISignInService signInService, [NotNull] IUserClientService userClientService, [NotNull] ICacheService cacheService, [NotNull] IForegroundService foregroundService, [NotNull] IUISuppressionService uiSuppressionService, [NotNull] IEulaI18nService i18nService)
        {
            SignInService = signInService;
            UserClientService = userClientService;
            CacheService = cacheService;
            ForegroundService = foregroundService;
            UISuppressionService = uiSuppressionService;
            I18nService = i18nService;
        }
        
        /// <summary>
        /// None of these references can be reassigned after construction.
        /// </summary>
        public ISignInService SignInService { get; }
        public ICacheService CacheService { get; }
        public IForegroundService ForegroundService { get; }
        public IUISuppressionService UISuppressionService { get; }
        public IUserClientService UserClientService { get; }

        public IEulaI18nService I18nService { get; } 
    }
}
