using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Asks for the sets of device permissions that the app's features need (initial prompts,
    /// check-in, raising an alert, alert devices, battery optimisation), on top of
    /// <see cref="IDevicePermissionsService"/>.
    /// </summary>
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISafeZoneAppDevicePermissionsService : IService, IObservablePropertyChanged
    {
        bool HasInitialPermissions { get; }

        bool HasRequestedInitialPermissions { get; }

        Task RequestInitialPermissionsAsync();

        Task<DevicePermissionRequestResult> RequestCheckInPermissionsAsync();

        Task<DevicePermissionRequestResult> RequestRaiseAlertPermissionsAsync();

        Task<DevicePermissionRequestResult> RequestAlertDevicesPermissionsAsync();

        Task<DevicePermissionRequestResult> RequestAdvancedBatteryOptimizationPermissionsAsync();

        Task<DevicePermissionRequestResult> RequestPermissionsAsync(bool foreground, bool includeOptional, bool alertPermissions, bool checkInPermissions, bool alertDevicePermissions, bool advancedBatteryOptimizationPermissions);
    }
}
