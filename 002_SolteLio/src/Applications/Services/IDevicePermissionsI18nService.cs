/*
 * Exposes read-only strings for the device-permission flow: a request message for each permission,
 * a prelude title and message, a permission-required title, and labels for the OK, Next, Cancel
 * and Settings buttons. Hibernation exclusion has three variants, one per Android version, and
 * nothing in the interface chooses among them. None of the members takes an argument. Each value
 * is read as a property.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The CancelAsync regexes target members whose names end in Async and parameters named
    /// cancellationToken or asyncOptions; no member here matches either pattern.
    /// </summary>
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDevicePermissionsI18nService : IService, IObservablePropertyChanged
    {
        string DevicePermissionsActivityMonitoringRequestPermissionMessage { get; }
        string DevicePermissionsBackgroundLocationPermissionRequestMessage { get; }
        string DevicePermissionsBatteryOptimizationExclusionRequestMessage { get; }
        string DevicePermissionsBluetoothPermissionRequestMessage { get; }
        string DevicePermissionsCameraPermissionRequestMessage { get; }
        string DevicePermissionsCancelButton { get; }
        string DevicePermissionsForegroundLocationPermissionRequestMessage { get; }
        string DevicePermissionsPreciseLocationPermissionRequestMessage { get; }
        /// <summary>
        /// The hibernation exclusion request, worded for each Android version's settings screen.
        /// </summary>
        string DevicePermissionsHibernationExclusionRequestMessageAndroid11 { get; }
        /// <summary>
        /// This is a separate property from the Android 11 text, so a caller reads whichever
        /// version fits the device.
        /// </summary>
        string DevicePermissionsHibernationExclusionRequestMessageAndroid12 { get; }
        string DevicePermissionsHibernationExclusionRequestMessageAndroid13 { get; }
        string DevicePermissionsInitialPermissionsPreludeTitle { get; }
        string DevicePermissionsInitialPermissionsPreludeMessage { get; }
        string DevicePermissionsOkButton { get; }
        string DevicePermissionsNextButton { get; }
        string DevicePermissionsPermissionRequiredTitle { get; }
        string DevicePermissionsPhoneCallPermissionRequestMessage { get; }
        string DevicePermissionsPhotoLibraryPermissionRequestMessage { get; }
        string DevicePermissionsPushNotificationPermissionRequestMessage { get; }
        string DevicePermissionsSettingsButton { get; }
        string DevicePermissionsTorchPermissionRequestMessage { get; }
    }
}
