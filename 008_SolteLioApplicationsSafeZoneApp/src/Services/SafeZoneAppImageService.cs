/*
 * Supplies each image the SafeZone app asks for by name, and leaves the actual lookup to a
 * subclass through the abstract GetImage. Each property in the Shared region calls GetImage with
 * no argument, so the compiler passes that property's own name as the key: reading AckErrorIcon
 * calls GetImage("AckErrorIcon"). Properties in the feature regions and in the two notification
 * regions never call GetImage themselves. They return a shared property instead, so
 * CheckInNotifyIcon, LowBatteryNotifyIcon and the other notify icons all end up as
 * GetImage("SafeZoneNotifyIcon"), and DataFormPasswordWeak becomes
 * GetImage("PasswordStrengthWeak"). No image is stored here, so each read of any property makes a
 * fresh GetImage call. Renaming a shared property changes the key the subclass receives.
 */
using System.Runtime.CompilerServices;
using SolteLio.Drawing;
using SolteLio.Applications.Services;
using SolteLio.UI;
using SolteLio.Reactive.ComponentModel;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Cannot be used directly: a subclass must override GetImage, and every interface property is
    /// answered through it. Because all lookups go through that one method, a subclass changes the
    /// source of all images at once. It must recognise each name from the Shared region, since
    /// those are the only keys this class ever passes. The Preserve attribute is set with
    /// AllMembers, which applies it to every member of the class.
    /// </summary>
    [Preserve(AllMembers = true)]
    public abstract class SafeZoneAppImageService : Service, ISafeZoneAppImageService
    {
        /// <summary>
        /// Returns the image for the given key, and the only keys used here are property names.
        /// CallerMemberName makes the compiler fill propertyName with the calling member's name
        /// whenever the argument is left out. Every call in this class leaves it out, so an
        /// override never sees the default null from these callers. An alias gives the name of the
        /// property it forwards to, not its own name. DataFormCircleWithTick reads CircleWithTick,
        /// whose getter calls GetImage, so the key is "CircleWithTick". Overrides therefore never
        /// receive feature-region names such as "CheckInNotifyIcon". This class keeps no cache, so
        /// any reuse of NImage instances is up to the override, and without that every property
        /// read repeats the lookup. A new shared property needs only a getter that calls
        /// GetImage(), plus handling of its name in the override.
        /// </summary>
        protected abstract NImage GetImage([CallerMemberName, NotNull] string propertyName = null);

        #region Features

        #region Alert Device

        /// <inheritdoc />
        public NImage AlertDeviceNotifyIcon => SafeZoneNotifyIcon;

        #endregion

        #region Alert Feedback

        /// <inheritdoc />
        public NImage AlertFeedbackNotifyIcon => SafeZoneNotifyIcon;

        #endregion

        #region Check In

        /// <inheritdoc />
        public NImage CheckInNotifyIcon => SafeZoneNotifyIcon;

        #endregion

        #region Data Form

        /// <inheritdoc />
        public NImage DataFormCircleWithCross => CircleWithCross;

        /// <inheritdoc />
        public NImage DataFormCircleWithoutTick => CircleWithoutTick;

        /// <inheritdoc />
        public NImage DataFormCircleWithTick => CircleWithTick;

        /// <inheritdoc />
        public NImage DataFormPasswordFair => PasswordStrengthFair;

        /// <inheritdoc />
        public NImage DataFormPasswordStrong => PasswordStrengthStrong;

        /// <inheritdoc />
        public NImage DataFormPasswordTooShort => PasswordStrengthTooShort;

        /// <inheritdoc />
        public NImage DataFormPasswordWeak => PasswordStrengthWeak;

        #endregion

        #region Device Permissions

        /// <inheritdoc />
        public NImage DevicePermissionsNotifyIcon => SafeZoneNotifyIcon;

        #endregion

        #endregion


        #region Shared

        /// <inheritdoc />
        public NImage AckErrorIcon => GetImage();

        /// <inheritdoc />
        public NImage AckInactiveIcon => GetImage();

        /// <inheritdoc />
        public NImage AckReceivedIcon => GetImage();

        /// <inheritdoc />
        public NImage AckWaitingIcon1 => GetImage();

        /// <inheritdoc />
        public NImage AckWaitingIcon2 => GetImage();

        /// <inheritdoc />
        public NImage AddTimeIcon => GetImage();

        /// <inheritdoc />
        public NImage AlertErrorIcon => GetImage();

        /// <inheritdoc />
        public NImage AlertInactiveIcon => GetImage();

        /// <inheritdoc />
        public NImage AlertSendingIcon1 => GetImage();

        /// <inheritdoc />
        public NImage AlertSendingIcon2 => GetImage();

        /// <inheritdoc />
        public NImage AlertSendingIcon3 => GetImage();

        /// <inheritdoc />
        public NImage AlertSentIcon => GetImage();

        /// <inheritdoc />
        public NImage BatteryIndicatorEmptyIcon => GetImage();

        /// <inheritdoc />
        public NImage BatteryIndicatorFullIcon => GetImage();

        /// <inheritdoc />
        public NImage BatteryIndicatorHalfIcon => GetImage();

        /// <inheritdoc />
        public NImage BatteryIndicatorLowIcon => GetImage();

        /// <inheritdoc />
        public NImage BluetoothSignalStrengthEmptyIcon => GetImage();

        /// <inheritdoc />
        public NImage BluetoothSignalStrengthFullIcon => GetImage();

        /// <inheritdoc />
        public NImage BluetoothSignalStrengthHalfIcon => GetImage();

        /// <inheritdoc />
        public NImage BluetoothSignalStrengthLowIcon => GetImage();

        /// <inheritdoc />
        public NImage BusesActionButtonEnabled => GetImage();

        /// <inheritdoc />
        public NImage CheckInDisabledIcon => GetImage();

        /// <inheritdoc />
        public NImage CheckInEnabledIcon => GetImage();

        /// <inheritdoc />
        public NImage CheckInTimerIcon => GetImage();

        /// <inheritdoc />
        public NImage ChevronRight => GetImage();

        /// <inheritdoc />
        public NImage CircleWithCross => GetImage();

        /// <inheritdoc />
        public NImage CircleWithoutTick => GetImage();

        /// <inheritdoc />
        public NImage CircleWithTick => GetImage();

        /// <inheritdoc />
        public NImage Cross => GetImage();

        /// <inheritdoc />
        public NImage DownArrowBlack => GetImage();

        /// <inheritdoc />
        public NImage EmergencyActivatingIcon => GetImage();

        /// <inheritdoc />
        public NImage EmergencyIcon => GetImage();

        /// <inheritdoc />
        public NImage FirstAidActivatingIcon => GetImage();

        /// <inheritdoc />
        public NImage FirstAidIcon => GetImage();

        /// <inheritdoc />
        public NImage HelpActivatingIcon => GetImage();

        /// <inheritdoc />
        public NImage HelpIcon => GetImage();

        /// <inheritdoc />
        public NImage IdlePresenceIcon => GetImage();

        /// <inheritdoc />
        public NImage InfoActionButtonDisabled => GetImage();

        /// <inheritdoc />
        public NImage InfoActionButtonEnabled => GetImage();

        /// <inheritdoc />
        public NImage LaunchImage => GetImage();

        /// <inheritdoc />
        public NImage LocationErrorIcon => GetImage();

        /// <inheritdoc />
        public NImage LocationFoundIcon => GetImage();

        /// <inheritdoc />
        public NImage LocationInactiveIcon => GetImage();

        /// <inheritdoc />
        public NImage LocationSearchingIcon1 => GetImage();

        /// <inheritdoc />
        public NImage LocationSearchingIcon2 => GetImage();

        /// <inheritdoc />
        public NImage MapTypeHybridIcon => GetImage();

        /// <inheritdoc />
        public NImage MapTypeSatelliteIcon => GetImage();

        /// <inheritdoc />
        public NImage MapTypeStandardIcon => GetImage();

        /// <inheritdoc />
        public NImage NewVersionIcon => GetImage();

        /// <inheritdoc />
        public NImage OfflinePresenceIcon => GetImage();

        /// <inheritdoc />
        public NImage OnlinePresenceIcon => GetImage();

        /// <inheritdoc />
        public NImage PasswordStrengthFair => GetImage();

        /// <inheritdoc />
        public NImage PasswordStrengthStrong => GetImage();

        /// <inheritdoc />
        public NImage PasswordStrengthTooShort => GetImage();

        /// <inheritdoc />
        public NImage PasswordStrengthWeak => GetImage();

        /// <inheritdoc />
        public NImage SafeZoneNotifyIcon => GetImage();

        /// <inheritdoc />
        public NImage SafeZoneTitle => GetImage();

        /// <inheritdoc />
        public NImage SingleCategoryIcon => GetImage();

        /// <inheritdoc />
        public NImage Tick => GetImage();

        /// <inheritdoc />
        public NImage TipReportingActionButtonEnabled => GetImage();

        /// <inheritdoc />
        public NImage TorchDisabledIcon => GetImage();

        /// <inheritdoc />
        public NImage TorchEnabledIcon => GetImage();

        /// <inheritdoc />
        public NImage TorchUnavailableIcon => GetImage();

        /// <inheritdoc />
        public NImage UpArrowBlack => GetImage();

        /// <inheritdoc />
        public NImage UserTrackingModeFollowIcon => GetImage();

        /// <inheritdoc />
        public NImage UserTrackingModeFollowWithHeadingIcon => GetImage();

        /// <inheritdoc />
        public NImage UserTrackingModeNoneIcon => GetImage();

        /// <inheritdoc />
        public NImage VersionIcon => GetImage();

        /// <inheritdoc />
        public NImage GenericProfilePhoto => GetImage();

        /// <inheritdoc />
        public NImage AlertAvailableTileIcon => GetImage();

        /// <inheritdoc />
        public NImage AlertUnavailableTileIcon => GetImage();

        #endregion

        #region Version Notification

        /// <inheritdoc />
        public NImage VersionNotifyIcon => SafeZoneNotifyIcon;

        #endregion

        #region Low Battery Notification

        /// <inheritdoc />
        public NImage LowBatteryNotifyIcon => SafeZoneNotifyIcon;

        #endregion
    }
}
