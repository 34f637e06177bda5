/*
 * Provides the publish/subscribe client to callers of IPubsubClientService. The settings object
 * holds the client channel service it receives, and the service turns that service's current
 * Channel into an IPubsubClient a single time during construction, then exposes that same instance
 * through a read-only property.
 */
namespace SolteLio.Applications.Services
{
    using SolteLio.Diagnostics;
    using SolteLio.Messaging.Modules.PublishSubscribe.Service;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class PubsubClientServiceSettings : Settings
    {
        [Preserve]
        public PubsubClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            ClientChannelService = clientChannelService;
        }

        public IClientChannelService ClientChannelService { get; }
    }

    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$")]
    public class PubsubClientService : Service, IPubsubClientService
    {
        [Preserve]
        public PubsubClientService([NotNull] PubsubClientServiceSettings settings)
        {
            // No later call re-reads Channel, so PubsubClient keeps using the channel present when
            // this ran. A null settings or ClientChannelService throws NullReferenceException
            // here.
            PubsubClient = settings.ClientChannelService.Channel.AsPubsubClient();
        }

        public IPubsubClient PubsubClient { get; }
    }
}
