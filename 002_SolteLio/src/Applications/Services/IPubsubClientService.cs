/*
 * Exposes one read-only IPubsubClient property for publish-subscribe messaging; the interface
 * declares no other members of its own.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.Messaging.Modules.PublishSubscribe.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPubsubClientService : IService {

        IPubsubClient PubsubClient { get; }
    }
}
