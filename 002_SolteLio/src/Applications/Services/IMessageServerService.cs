/*
 * Holds the message server host name as a settable string. It extends IObservablePropertyChanged,
 * so observers can follow changes to HostName.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IMessageServerService : IService, IObservablePropertyChanged {

        string HostName { get; set; }
    }
}
