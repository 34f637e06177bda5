/*
 * Exposes every SafeTrans user-facing string as a read-only property. Each getter calls the
 * abstract GetLocalizedString with no argument, so the compiler passes the property's own name as
 * the lookup key. A platform subclass supplies the actual lookup. This class caches nothing, so
 * every read of a property performs a new lookup.
 */
using System.Runtime.CompilerServices;
using SolteLio.Applications.Services;
using SolteLio.UI;

namespace SolteLio.Applications.SafeTrans.Services;

public abstract class
    SafeTransI18nService : Service, ISafeTransI18nService, IVersionNotificationI18nService {
    /// <summary>
    /// The eight Account properties are the alert titles and messages that the SAML sign-in screen
    /// picks from by account status. For example, reading AccountPendingAlertViewTitle calls
    /// GetLocalizedString("AccountPendingAlertViewTitle").
    /// </summary>
    public string AccountNotAuthorizedAlertViewMessage =>
        GetLocalizedString();

    public string AccountNotAuthorizedAlertViewTitle =>
        GetLocalizedString();

    public string AccountNotRegisteredAlertViewMessage =>
        GetLocalizedString();

    public string AccountNotRegisteredAlertViewTitle =>
        GetLocalizedString();

    public string AccountPendingAlertViewMessage =>
        GetLocalizedString();

    public string AccountPendingAlertViewTitle =>
        GetLocalizedString();

    public string AccountPreRegisteredAlertViewMessage =>
        GetLocalizedString();

    public string AccountPreRegisteredAlertViewTitle =>
        GetLocalizedString();

    /// <summary>
    /// The DevicePermissions group follows the same rule. Each variant needs its own property,
    /// because the key is the property name. The three Android11, Android12 and Android13 entries
    /// are therefore separate keys.
    /// </summary>
    public string DevicePermissionsActivityMonitoringRequestPermissionMessage =>
        GetLocalizedString();

    public string DevicePermissionsBackgroundLocationPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsBatteryOptimizationExclusionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsHibernationExclusionRequestMessageAndroid11 =>
        GetLocalizedString();

    public string DevicePermissionsHibernationExclusionRequestMessageAndroid12 =>
        GetLocalizedString();

    public string DevicePermissionsHibernationExclusionRequestMessageAndroid13 =>
        GetLocalizedString();

    public string DevicePermissionsBluetoothPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsCameraPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsCancelButton =>
        GetLocalizedString();

    public string DevicePermissionsForegroundLocationPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsPreciseLocationPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsInitialPermissionsPreludeMessage =>
        GetLocalizedString();

    public string DevicePermissionsInitialPermissionsPreludeTitle =>
        GetLocalizedString();

    public string DevicePermissionsOkButton =>
        GetLocalizedString();

    public string DevicePermissionsNextButton =>
        GetLocalizedString();

    public string DevicePermissionsPermissionRequiredTitle =>
        GetLocalizedString();

    public string DevicePermissionsPhoneCallPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsPhotoLibraryPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsPushNotificationPermissionRequestMessage =>
        GetLocalizedString();

    public string DevicePermissionsSettingsButton =>
        GetLocalizedString();

    public string DevicePermissionsTorchPermissionRequestMessage =>
        GetLocalizedString();

    /// <summary>
    /// The Error properties come in title and message pairs, with one shared OK button string.
    /// </summary>
    public string ErrorInvalidCredentialsAlertViewMessage =>
        GetLocalizedString();

    public string ErrorInvalidCredentialsAlertViewTitle =>
        GetLocalizedString();

    public string ErrorForbiddenAlertViewMessage =>
        GetLocalizedString();

    public string ErrorForbiddenAlertViewTitle =>
        GetLocalizedString();

    public string ErrorGenericAlertViewMessage =>
        GetLocalizedString();

    public string ErrorGenericAlertViewTitle =>
        GetLocalizedString();

    public string ErrorNotAvailableAlertViewMessage =>
        GetLocalizedString();

    public string ErrorNotAvailableAlertViewTitle =>
        GetLocalizedString();

    public string ErrorObsoleteAlertViewMessage =>
        GetLocalizedString();

    public string ErrorObsoleteAlertViewTitle =>
        GetLocalizedString();

    public string ErrorOkButton =>
        GetLocalizedString();

    /// <summary>
    /// The Eula strings are looked up by name in the same way as every other property.
    /// </summary>
    public string EulaAcceptButton =>
        GetLocalizedString();

    public string EulaChangedLabel =>
        GetLocalizedString();

    public string EulaDeclineButton =>
        GetLocalizedString();

    public string EulaDeferButton =>
        GetLocalizedString();

    public string EulaDeferDescription =>
        GetLocalizedString();

    public string EulaPromptTitle =>
        GetLocalizedString();

    public string EulaUrlButton =>
        GetLocalizedString();

    /// <summary>
    /// The SafeTransActive properties are a content, ticker and title trio, each looked up under
    /// its own name.
    /// </summary>
    public string SafeTransActiveContent =>
        GetLocalizedString();

    public string SafeTransActiveTicker =>
        GetLocalizedString();

    public string SafeTransActiveTitle =>
        GetLocalizedString();

    /// <summary>
    /// The two SignIn descriptions label the sign-in overlay: the first at 25 percent progress and
    /// the second at 50 percent while safe zones are refreshed.
    /// </summary>
    public string SignInSigningInOperationDescription =>
        GetLocalizedString();

    public string SignInSavingSafeZonesOperationDescription =>
        GetLocalizedString();

    /// <summary>
    /// The VersionNotification strings resolve like the rest. Renaming any property here silently
    /// changes the key that the subclass receives.
    /// </summary>
    public string VersionNotificationBody =>
        GetLocalizedString();

    public string VersionNotificationNever =>
        GetLocalizedString();

    public string VersionNotificationNotNow =>
        GetLocalizedString();

    public string VersionNotificationSkip =>
        GetLocalizedString();

    public string VersionNotificationTitle =>
        GetLocalizedString();

    public string VersionNotificationUpdate =>
        GetLocalizedString();

    /// <summary>
    /// memberName is filled by CallerMemberName with the name of the calling property. An
    /// implementation should treat it as the resource key. It is nullable only because a caller may
    /// pass a value explicitly.
    /// </summary>
    protected abstract string GetLocalizedString([CallerMemberName] string? memberName = null);
}
