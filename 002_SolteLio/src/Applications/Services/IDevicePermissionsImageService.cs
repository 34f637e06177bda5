/*
 * Supplies one read-only NImage, the notify icon for the device-permission flow, from a service
 * that also extends IService and IObservablePropertyChanged.
 */
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDevicePermissionsImageService : IService, IObservablePropertyChanged
    {
        NImage DevicePermissionsNotifyIcon { get; }
    }
}
