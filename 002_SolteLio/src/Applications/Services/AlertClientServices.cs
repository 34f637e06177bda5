/*
 * Wraps the channel of an injected client channel service as a SafeZone alert client, created once
 * in the service constructor and exposed as a read-only property.
 */
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
  public class AlertClientServiceSettings : Settings {
    [Preserve]
    public AlertClientServiceSettings([NotNull] IClientChannelService clientChannelService) {
      ClientChannelService = clientChannelService;
    }

    public IClientChannelService ClientChannelService { get; }
  }

  public class AlertClientService : Service, IAlertClientService {
    [Preserve]
    public AlertClientService([NotNull] AlertClientServiceSettings settings) {
      // Converted once at construction and reused for the service's lifetime.
      AlertClient = settings.ClientChannelService.Channel.AsSafeZoneAlertClient();
    }

    public ISafeZoneAlertClient AlertClient { get; }
  }
}
