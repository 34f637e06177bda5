/*
 * Exposes an SMS auth client that the constructor builds once from the client channel's Channel;
 * the property never changes afterwards.
 */
using SolteLio.SafeZone.Sms.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = @"regex:^.+Async$", AttributeTargetParameters = @"regex:^(cancellationToken|asyncOptions)$")]
    public class SmsAuthClientService : SolteLio.UI.Service, ISmsAuthClientService
    {
        [PreserveAttribute]
        public SmsAuthClientService([NotNull] SmsAuthClientServiceSettings settings)
        {
            SmsAuthClient = settings.ClientChannelService.Channel.AsSafeZoneSmsAuthClient();
        }

        public ISafeZoneSmsAuthClient SmsAuthClient { get; }
    }
}
