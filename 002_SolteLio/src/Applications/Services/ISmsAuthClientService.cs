/*
 * Exposes one read-only ISafeZoneSmsAuthClient property for SMS authentication calls; no other
 * members are declared.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.SafeZone.Sms.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISmsAuthClientService : IService {

        ISafeZoneSmsAuthClient SmsAuthClient { get; }
    }
}
