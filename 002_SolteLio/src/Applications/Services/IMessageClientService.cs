/*
 * Exposes one read-only ISafeZoneMessageClient property and declares nothing else, so message
 * operations go through the client it returns.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IMessageClientService : IService {

        ISafeZoneMessageClient MessageClient { get; }
    }
}
