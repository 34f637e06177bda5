/*
 * Builds a snapshot of the server's incapacity detection settings: whether the feature is on, and
 * which detection methods and event modes are enabled. FromSafeZoneService reads each boolean
 * feature field through a local helper. For each field set to true, it ORs the matching flag into
 * a bit set.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.Threading.Tasks;
using System.Linq;

namespace SolteLio.Applications.Services;

/// <summary>
///     Information on which SafeZone server-wide incapacity detection modes are enabled/active.
/// </summary>
/// <param name="IsEnabled">Whether the feature is enabled/active</param>
/// <param name="EnabledMethods">Which methods (i.e. device types) are enabled/installed</param>
/// <param name="EnabledModes">Which modes (i.e. fall, crash) are enabled/configured</param>
[CancelAsync]
public record IncapacityDetectionServerModes(
    bool IsEnabled,
    SafeZoneIncapacityDetectionMethod EnabledMethods,
    SafeZoneIncapacityDetectionMode EnabledModes)
    : IIncapacityDetectionServerModes
{
    /// <summary>
    ///     Build server modes from an instance of <see cref="ISafeZoneService" />
    /// </summary>
    public static IncapacityDetectionServerModes FromSafeZoneService(
        ISafeZoneService service)
    {
        // A field counts as set when any value reported for it in the check-in namespace is true.
        // Null and false values are ignored, and an empty sequence gives false.
        bool IsSetByAnyService(XDataField<bool?> field)
        {
            return service.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(
                XSafeZoneCheckInNames.Namespace,
                field
            )
                .Any(x => x is true);
        }

        // This is computed on its own. Methods and modes are still collected when the feature is
        // off.
        var isEnabled = IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEnabled);

        // For example, if only the iOS accelerometer and VAlert button fields are true, the result
        // is IOsMotionSensor | VAlertButton.
        var enabledMethods = SafeZoneIncapacityDetectionMethod.None;
        if (IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodIOSAccelerometerEnabled))
            enabledMethods |= SafeZoneIncapacityDetectionMethod.IOsMotionSensor;
        if (IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodAndroidAccelerometerEnabled))
            enabledMethods |= SafeZoneIncapacityDetectionMethod.AndroidMotionSensor;
        if (IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodVAlertButtonEnabled))
            enabledMethods |= SafeZoneIncapacityDetectionMethod.VAlertButton;

        // Starts from None, so if no event field is true, no mode flag is set.
        var enabledModes = SafeZoneIncapacityDetectionMode.None;
        if (IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEventFallEnabled))
            enabledModes |= SafeZoneIncapacityDetectionMode.Fall;
        if (IsSetByAnyService(XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEventCrashEnabled))
            enabledModes |= SafeZoneIncapacityDetectionMode.Crash;

        return new IncapacityDetectionServerModes(isEnabled, enabledMethods, enabledModes);
    }
}
