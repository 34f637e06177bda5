/*
 * Tracks resolution: IsResolved is a flag observable through IObservablePropertyChanged, and
 * OnResolved is a parameterless call beside it.
 */
using PostSharp.Patterns.Model;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IServiceResolverService : IService, IObservablePropertyChanged {

        bool IsResolved { get; }

        void OnResolved();
    }
}
