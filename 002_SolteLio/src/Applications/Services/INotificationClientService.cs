/*
 * Exposes one read-only ISafeZoneNotificationClient property, through which notification calls are
 * reached; no other members are declared.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.SafeZone.Notifications.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface INotificationClientService : IService {

        ISafeZoneNotificationClient NotificationClient { get; }
    }
}
