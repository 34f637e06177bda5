/*
 * Holds read-only strings for a licence agreement prompt: a title, a changed notice and a defer
 * description. It also holds labels for the accept, decline, defer and open-link buttons.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IEulaI18nService : IService, IObservablePropertyChanged
    {
        string EulaAcceptButton { get; }
        string EulaChangedLabel { get; }
        string EulaDeclineButton { get; }
        string EulaDeferButton { get; }
        string EulaDeferDescription { get; }
        string EulaUrlButton { get; }
        string EulaPromptTitle { get; }
    }
}
