/*
 * Holds the five services a network diagnostics service depends on, covering reachability, client
 * channel, connector, HTTP and event broker. They are set once in the constructor and exposed as
 * get-only properties.
 */
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public class NetworkDiagnosticsServiceSettings : Settings
    {
        /// <summary>
        /// Marked Preserve so the constructor is kept for creation by dependency injection, where
        /// no direct call to it exists.
        /// </summary>
        [Preserve]
        public NetworkDiagnosticsServiceSettings([NotNull] IReachabilityService reachabilityService, [NotNull] IClientChannelService clientChannelService, [NotNull] IConnectorService connectorService, [NotNull] IHttpService httpService, [NotNull] IEventBrokerService eventBrokerService)
        {
            ReachabilityService = reachabilityService;
            ClientChannelService = clientChannelService;
            ConnectorService = connectorService;
            HttpService = httpService;
            EventBrokerService = eventBrokerService;
        }

        public IReachabilityService ReachabilityService { get; }
        public IClientChannelService ClientChannelService { get; }
        public IConnectorService ConnectorService { get; }
        public IHttpService HttpService { get; }
        public IEventBrokerService EventBrokerService { get; }
    }
}
