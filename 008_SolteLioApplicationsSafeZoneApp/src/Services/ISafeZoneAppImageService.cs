/*
 * Declares a set of get-only NImage properties and folds nine narrower image interfaces into one
 * contract, so one implementing object supplies every image those consumers read. How an image is
 * loaded or cached is left to the implementing class. Several images come as numbered sets or as
 * fixed level or state sets, each member separate rather than indexed.
 */
namespace SolteLio.Applications.SafeZoneApp.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.Drawing;

    /// <summary>
    /// An implementing class must supply every member of all nine base interfaces as well as the
    /// members below, and adding a member anywhere in the hierarchy breaks each implementation
    /// until it is added there.
    /// </summary>
    public interface ISafeZoneAppImageService
        : IVersionNotificationImageService,
        IAlertDeviceConnectivityImageService,
        ICheckInNotificationImageService,
        IDataFormImageService,
        IProfileImageService,
        IAlertFeedbackImageService,
        ITileImageService,
        IDevicePermissionsImageService,
        ILowBatteryNotificationImageService
    {
        NImage AckErrorIcon { get; }
        NImage AckInactiveIcon { get; }
        NImage AckReceivedIcon { get; }
        /// <summary>
        /// Numbered suffixes mark sets under one name: AckWaitingIcon 1–2, AlertSendingIcon 1–3 and
        /// LocationSearchingIcon 1–2. A longer set needs a new property, since there is no indexed
        /// access.
        /// </summary>
        NImage AckWaitingIcon1 { get; }
        NImage AckWaitingIcon2 { get; }
        NImage AddTimeIcon { get; }
        NImage AlertErrorIcon { get; }
        NImage AlertInactiveIcon { get; }
        NImage AlertSendingIcon1 { get; }
        NImage AlertSendingIcon2 { get; }
        NImage AlertSendingIcon3 { get; }
        NImage AlertSentIcon { get; }
        /// <summary>
        /// Battery and Bluetooth indicators each use the same four levels (Empty, Low, Half, Full),
        /// one property per level.
        /// </summary>
        NImage BatteryIndicatorEmptyIcon { get; }
        NImage BatteryIndicatorFullIcon { get; }
        NImage BatteryIndicatorHalfIcon { get; }
        NImage BatteryIndicatorLowIcon { get; }
        NImage BluetoothSignalStrengthEmptyIcon { get; }
        NImage BluetoothSignalStrengthFullIcon { get; }
        NImage BluetoothSignalStrengthHalfIcon { get; }
        NImage BluetoothSignalStrengthLowIcon { get; }
        NImage BusesActionButtonEnabled { get; }
        NImage CheckInDisabledIcon { get; }
        NImage CheckInEnabledIcon { get; }
        NImage CheckInTimerIcon { get; }
        NImage ChevronRight { get; }
        NImage CircleWithCross { get; }
        NImage CircleWithoutTick { get; }
        NImage CircleWithTick { get; }
        NImage Cross { get; }
        NImage DownArrowBlack { get; }
        NImage EmergencyActivatingIcon { get; }
        NImage EmergencyIcon { get; }
        NImage FirstAidActivatingIcon { get; }
        NImage FirstAidIcon { get; }
        NImage HelpActivatingIcon { get; }
        NImage HelpIcon { get; }
        NImage IdlePresenceIcon { get; }
        NImage InfoActionButtonDisabled { get; }
        NImage InfoActionButtonEnabled { get; }
        NImage LaunchImage { get; }
        NImage LocationErrorIcon { get; }
        NImage LocationFoundIcon { get; }
        NImage LocationInactiveIcon { get; }
        NImage LocationSearchingIcon1 { get; }
        NImage LocationSearchingIcon2 { get; }
        NImage MapTypeHybridIcon { get; }
        NImage MapTypeSatelliteIcon { get; }
        NImage MapTypeStandardIcon { get; }
        NImage NewVersionIcon { get; }
        NImage OfflinePresenceIcon { get; }
        NImage OnlinePresenceIcon { get; }
        NImage PasswordStrengthFair { get; }
        NImage PasswordStrengthStrong { get; }
        NImage PasswordStrengthTooShort { get; }
        NImage PasswordStrengthWeak { get; }
        NImage SafeZoneNotifyIcon { get; }
        NImage SafeZoneTitle { get; }
        NImage SingleCategoryIcon { get; }
        NImage Tick { get; }
        NImage TipReportingActionButtonEnabled { get; }
        /// <summary>
        /// Torch icons come in three states and tracking-mode icons in three (Follow,
        /// FollowWithHeading, None).
        /// </summary>
        NImage TorchDisabledIcon { get; }
        NImage TorchEnabledIcon { get; }
        NImage TorchUnavailableIcon { get; }
        NImage UpArrowBlack { get; }
        NImage UserTrackingModeFollowIcon { get; }
        NImage UserTrackingModeFollowWithHeadingIcon { get; }
        NImage UserTrackingModeNoneIcon { get; }
        NImage VersionIcon { get; }
    }
}
