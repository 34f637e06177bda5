/*
 * Builds one safe-zone map client at construction from the channel of the injected client channel
 * service and exposes it through IMapClientService. The settings class only carries that
 * dependency.
 */
using SolteLio.SafeZone.Maps.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class MapClientServiceSettings : Settings
{
    [Preserve]
    public MapClientServiceSettings([NotNull] IClientChannelService clientChannelService)
    {
        ClientChannelService = clientChannelService;
    }

    public IClientChannelService ClientChannelService { get; }
}

[CancelAsync]
public class MapClientService : Service, IMapClientService
{
    [Preserve]
    public MapClientService([NotNull] MapClientServiceSettings settings)
    {
        MapClient = settings.ClientChannelService.Channel.AsSafeZoneMapClient();
    }

    public ISafeZoneMapClient MapClient { get; }
}
