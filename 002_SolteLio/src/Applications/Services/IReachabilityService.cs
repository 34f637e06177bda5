/*
 * Exposes one read-only IReachabilityProvider through which network reachability is obtained; no
 * other members are declared.
 */
using PostSharp.Patterns.Model;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IReachabilityService : IService {

        IReachabilityProvider Provider { get; }
    }
}
