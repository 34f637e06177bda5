/*
 * Exposes one read-only ISafeZoneMapClient property and declares nothing else, so map operations
 * go through the client it returns.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.SafeZone.Maps.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IMapClientService : IService {

        ISafeZoneMapClient MapClient { get; }
    }
}
