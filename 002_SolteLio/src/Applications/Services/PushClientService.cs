/*
 * Provides the push notification client behind IPushClientService. Its settings class holds the
 * client channel service passed in, and the service converts that service's Channel into an
 * IPushClient once while it is being constructed, keeping the result as a get-only property.
 */
namespace SolteLio.Applications.Services
{
    using SolteLio.Diagnostics;
    using SolteLio.Messaging.Modules.PushNotifications.Service;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class PushClientServiceSettings : Settings
    {
        [Preserve]
        public PushClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            ClientChannelService = clientChannelService;
        }

        public IClientChannelService ClientChannelService { get; }
    }

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class PushClientService : Service, IPushClientService
    {
        [Preserve]
        public PushClientService([NotNull] PushClientServiceSettings settings)
        {
            // Because Channel is fetched only at this point, any channel set afterwards is not
            // picked up by PushClient. A null settings or ClientChannelService raises
            // NullReferenceException here.
            PushClient = settings.ClientChannelService.Channel.AsPushClient();
        }

        public IPushClient PushClient { get; }
    }
}
