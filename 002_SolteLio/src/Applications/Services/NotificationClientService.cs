/*
 * Exposes a notification client to the rest of the application. The settings object only carries
 * the client channel service it was given, and the service builds its client from that channel
 * service's Channel once, in the constructor, then keeps it unchanged for its whole lifetime.
 */
namespace SolteLio.Applications.Services
{
    using SolteLio.Diagnostics;
    using SolteLio.SafeZone.Notifications.Service;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class NotificationClientServiceSettings : Settings
    {
        [Preserve]
        public NotificationClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            ClientChannelService = clientChannelService;
        }

        public IClientChannelService ClientChannelService { get; }
    }

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class NotificationClientService : Service, INotificationClientService
    {
        [Preserve]
        public NotificationClientService([NotNull] NotificationClientServiceSettings settings)
        {
            // Channel is read only here, so the client is bound to whichever channel existed at
            // construction. A null settings or a null ClientChannelService throws
            // NullReferenceException on this line.
            NotificationClient = settings.ClientChannelService.Channel.AsSafeZoneNotificationClient();
        }

        public ISafeZoneNotificationClient NotificationClient { get; }
    }
}
