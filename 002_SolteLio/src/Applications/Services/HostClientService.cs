/*
 * Builds the host client once, at construction, from the channel of the injected client channel
 * service, and exposes it through HostClient. The settings class only carries that required
 * service and rejects null.
 */
using SolteLio.Gozio;
using SolteLio.Messaging.Modules.Hosting.Service;
using SolteLio.UI;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SolteLio.Applications.Services
{
    public class HostClientServiceSettings : Settings
    {
        [Preserve]
        public HostClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            if (clientChannelService == null) throw new ArgumentNullException(nameof(clientChannelService));

            ClientChannelService = clientChannelService;
        }

        public IClientChannelService ClientChannelService { get; }
    }

    public class HostClientService : Service, IHostClientService
    {
        [Preserve]
        public HostClientService([NotNull] HostClientServiceSettings settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            // The channel is read only here, so HostClient stays fixed for the lifetime of this
            // service.
            HostClient = settings.ClientChannelService.Channel.AsHostClient();
        }

        public IHostClient HostClient { get; }
    }
}
