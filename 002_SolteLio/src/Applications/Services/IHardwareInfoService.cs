/*
 * Exposes three read-only strings about the device: an identifier, its model and its manufacturer.
 * No member sets or refreshes them.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IHardwareInfoService : IService, IObservablePropertyChanged
    {
        string DeviceId { get; }
        string Model { get; }
        string Manufacturer { get; }
    }
}
