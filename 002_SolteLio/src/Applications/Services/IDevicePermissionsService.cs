/*
 * Pairs a read-only flag with a Request...Async method for each of eleven device permissions, and
 * adds DisplayInitialPermissionsPreludeAsync for the opening prompt. Each request returns a Task
 * of DevicePermissionRequestResult. A caller can therefore test the flag first and await the
 * request only when the flag is false.
 */
using System.Threading.Tasks;

using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The ^.+Async$ pattern matches all twelve Task-returning methods here, but none of them takes
    /// a cancellationToken or asyncOptions parameter.
    /// </summary>
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDevicePermissionsService : IService, IObservablePropertyChanged
    {
        Task DisplayInitialPermissionsPreludeAsync();

        bool IsExcludedFromBatteryOptimizations { get; }
        Task<DevicePermissionRequestResult> RequestExclusionFromBatteryOptimizationsAsync();

        bool HasBackgroundLocationPermission { get; }
        Task<DevicePermissionRequestResult> RequestBackgroundLocationPermissionAsync();

        bool HasActivityMonitoringPermission { get; }
        Task<DevicePermissionRequestResult> RequestActivityMonitoringPermissionAsync();

        bool HasForegroundLocationPermission { get; }
        Task<DevicePermissionRequestResult> RequestForegroundLocationPermissionAsync();

        bool HasPreciseLocationPermission { get; }
        /// <summary>
        /// allowTemporary is the only argument any request method takes, and how it is handled is
        /// left to the implementing class.
        /// </summary>
        Task<DevicePermissionRequestResult> RequestPreciseLocationPermissionAsync(bool allowTemporary);

        bool HasCameraPermission { get; }
        Task<DevicePermissionRequestResult> RequestCameraPermissionAsync();

        bool HasPhotoLibraryPermission { get; }
        Task<DevicePermissionRequestResult> RequestPhotoLibraryPermissionAsync();

        bool HasTorchPermission { get; }
        Task<DevicePermissionRequestResult> RequestTorchPermissionAsync();

        bool HasPhoneCallPermission { get; }
        Task<DevicePermissionRequestResult> RequestPhoneCallPermissionAsync();

        bool HasBluetoothPermission { get; }
        Task<DevicePermissionRequestResult> RequestBluetoothPermissionAsync();

        bool HasPushNotificationPermission { get; }
        Task<DevicePermissionRequestResult> RequestPushNotificationPermissionAsync();
    }
}
