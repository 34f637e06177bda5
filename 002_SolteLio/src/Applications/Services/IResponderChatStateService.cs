/*
 * Holds one settable flag, IsChatPageActive, that callers read and write to track whether the
 * responder chat page is active.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IResponderChatStateService : IService {
        bool IsChatPageActive { get; set; }
    }
}
