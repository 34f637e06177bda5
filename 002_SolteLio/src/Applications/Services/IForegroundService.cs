/*
 * Reports through one read-only flag whether the app is in the foreground. No member lets a caller
 * change that flag.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IForegroundService : IService, IObservablePropertyChanged
    {
        bool IsForeground { get; }
    }
}
