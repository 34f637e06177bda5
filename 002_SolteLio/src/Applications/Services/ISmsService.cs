/*
 * Exposes one read-only ISmsProvider through which SMS features are reached; no other members are
 * declared.
 */
using PostSharp.Patterns.Model;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISmsService : IService {

        ISmsProvider Provider { get; }
    }
}
