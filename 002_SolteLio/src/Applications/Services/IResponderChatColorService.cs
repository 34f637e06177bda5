/*
 * Provides the two responder chat colors as read-only NColor values: a navigation tint and a
 * secondary background color.
 */
using PostSharp.Patterns.Model;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IResponderChatColorService : IService {
        NColor NavigationTint { get; }

        NColor SecondaryBackgroundColor { get; }
    }
}
