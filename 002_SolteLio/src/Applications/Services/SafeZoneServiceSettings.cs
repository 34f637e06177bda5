/*
 * Bundles seven injected services with two mutable flags that control whether alliance data and
 * alliance exports are included. The services arrive through the constructor and are exposed
 * read-only, while the two flags start as false and can be changed at any time.
 */
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using Prism.Ioc;
using SolteLio.Threading.Tasks;
using UsedImplicitlyAttribute = SolteLio.Annotations.UsedImplicitlyAttribute;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Uses the same Async-member and parameter targeting as the endpoint settings, with its own id
    /// and priority.
    /// </summary>
    [CancelAsync(AttributeId = 5621658672470154939, AttributePriority = 0x18000000, AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class SafeZoneServiceSettings : Settings
    {
        private bool _includeAlliances;
        private bool _includeAllianceExports;
        
        /// <summary>
        /// Each dependency is guarded by a NotNull contract and assigned exactly once, so the
        /// getters below only ever return the instances passed in here.
        /// </summary>
        [UsedImplicitly] 
        [PreserveAttribute]
        public SafeZoneServiceSettings
        (
            [NotNull] IApplicationIdService applicationIdService,
            [NotNull] ISignInService signInService,
            [NotNull] IGeoLocationProviderService geoLocationProviderService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] ICoreClientService coreClientService,
            [NotNull] ICacheService cacheService,
            [NotNull] IEventBrokerService eventBrokerService
        )
        {
            ApplicationIdService = applicationIdService;
            SignInService = signInService;
            GeoLocationProviderService = geoLocationProviderService;
            ClientChannelService = clientChannelService;
            CoreClientService = coreClientService;
            CacheService = cacheService;
            EventBrokerService = eventBrokerService;
        }
        
        public IApplicationIdService ApplicationIdService { get; }
        
        public ISignInService SignInService { get; }
        
        public IGeoLocationProviderService GeoLocationProviderService { get; }
        
        public IClientChannelService ClientChannelService { get; }
        
        public ICoreClientService CoreClientService { get; }
        
        public ICacheService CacheService { get; }
        
        public IEventBrokerService EventBrokerService { get; }
        
        /// <summary>
        /// The setter only stores the value, with no validation or change notification, so readers
        /// see the new value on their next read.
        /// </summary>
        public bool IncludeAlliances
        {
            get
            {
                return _includeAlliances;
            }

            set
            {
                _includeAlliances = value;
            }
        }
        
        /// <summary>
        /// Independent of IncludeAlliances: nothing here turns exports off when alliances are off,
        /// so IncludeAllianceExports can be true while IncludeAlliances is false.
        /// </summary>
        public bool IncludeAllianceExports
        {
            get
            {
                return _includeAllianceExports;
            }

            set
            {
                _includeAllianceExports = value;
            }
        }
    }
}
