/*
 * Exposes a parameterless Refresh call, an IsRefreshing flag and the XServerId of the service
 * concerned, all synchronous.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Messaging;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISmsAuthService : IService {

        bool IsRefreshing { get; }

        XServerId ServiceId { get; }

        void Refresh();
    }
}
