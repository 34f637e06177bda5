namespace SolteLio.Applications.SafeTrans.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.Drawing;
    using SolteLio.UI;

    /// <summary>
    /// Adds the notification icon to the images shared by other screens.
    /// </summary>
    public interface ISafeTransImageService : IVersionNotificationImageService, IService, IDevicePermissionsImageService, IProfileImageService
    {
        /// <summary>
        /// Gets the application icon used for the Notification Bar icon.
        /// </summary>
        NImage SafeTransNotifyIcon { get; }

    }
}
