/*
 * Carries the services and connection options that a client channel needs. The service
 * dependencies are fixed at construction, and TLS and the server identity are preset defaults that
 * callers can change through their setters.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Services;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    public class ClientChannelServiceSettings : Settings
    {
        /// <summary>
        /// These backing fields hold the only mutable values; every service property is get-only.
        /// </summary>
        private Boolean _isTlsRequired;
        private XServerId _serverId;

        [Preserve]
        public ClientChannelServiceSettings([NotNull] ICredentialsProviderService credentialsProviderService, [NotNull] IReachabilityService reachabilityService, [NotNull] IConnectorService connectorService, [NotNull] ICultureService cultureService, [NotNull] IHttpService httpService, [NotNull] IBatteryStatisticsService batteryStatisticsService, [NotNull] ISoftwareInfoService softwareInfoService, [NotNull] IPushStanzaService pushStanzaService)
        {
            // TLS is required by default, and a caller has to set IsTlsRequired to false explicitly
            // to connect without it where the server does not offer it.
            _isTlsRequired = true;
            // Default server identity, used unless a caller assigns ServerId.
            _serverId = XId.GetServer("server.example");
            // The service references are stored as passed, and the constructor does no null checks
            // of its own beyond the NotNull annotations.
            CredentialsProviderService = credentialsProviderService;
            ReachabilityService = reachabilityService;
            ConnectorService = connectorService;
            CultureService = cultureService;
            HttpService = httpService;
            BatteryStatisticsService = batteryStatisticsService;
            SoftwareInfoService = softwareInfoService;
            PushStanzaService = pushStanzaService;
        }

        public IBatteryStatisticsService BatteryStatisticsService { get; }

        public IConnectorService ConnectorService { get; }

        public ICredentialsProviderService CredentialsProviderService { get; }

        public ICultureService CultureService { get; }

        public IHttpService HttpService { get; }

        public Boolean IsTlsRequired
        {
            get => _isTlsRequired;
            set => _isTlsRequired = value;
        }

        public IReachabilityService ReachabilityService { get; }

        /// <summary>
        /// Setting this before the settings are handed to the channel decides which server it
        /// addresses.
        /// </summary>
        public XServerId ServerId
        {
            get => _serverId;
            set => _serverId = value;
        }

        public ISoftwareInfoService SoftwareInfoService { get; }

        public IPushStanzaService PushStanzaService { get; }
    }
}
