/*
 * Provides one IHostClient from the messaging hosting module through a read-only property, as a
 * service that also extends IObservablePropertyChanged.
 */
using SolteLio.Messaging.Modules.Hosting.Service;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IHostClientService : IService, IObservablePropertyChanged
    {
        IHostClient HostClient { get; }
    }
}
