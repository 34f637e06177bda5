/*
 * Exposes one read-only IPushClient property for push notification calls; the interface declares
 * no other members of its own.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.Messaging.Modules.PushNotifications.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPushClientService : IService {

        IPushClient PushClient { get; }
    }
}
