/*
 * Gives access to one IEventBroker through a read-only property, as an IService that also extends
 * IObservablePropertyChanged.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IEventBrokerService : IService, IObservablePropertyChanged
    {
        IEventBroker EventBroker { get; }
    }
}
