/*
 * Carries the client channel service that SmsAuthClientService reads in its constructor to build
 * its SMS auth client, held as a read-only property.
 */
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = @"regex:^.+Async$", AttributeTargetParameters = @"regex:^(cancellationToken|asyncOptions)$")]
    public class SmsAuthClientServiceSettings : Settings
    {
        [PreserveAttribute]
        public SmsAuthClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            ClientChannelService = clientChannelService;
        }

        public IClientChannelService ClientChannelService { get; }
    }
}
