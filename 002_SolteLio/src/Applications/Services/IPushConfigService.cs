/*
 * Stores the registered push token as a settable string. Observers can follow its changes through
 * IObservablePropertyChanged.
 */
using PostSharp.Patterns.Model;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPushConfigService : IService, IObservablePropertyChanged {

        string RegisteredPushToken { get; set; }
    }
}
