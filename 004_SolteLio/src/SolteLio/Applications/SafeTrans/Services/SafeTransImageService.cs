/*
 * Supplies SafeTrans images by property name through the abstract GetImage, whose key comes from
 * CallerMemberName.
 */
using System.Runtime.CompilerServices;
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.SafeTrans.Services;

public abstract class
    SafeTransImageService : Service, ISafeTransImageService, IVersionNotificationImageService,
    IProfileImageService {
    /// <summary>
    /// This forwards to SafeTransNotifyIcon, so GetImage is called from that getter and receives
    /// "SafeTransNotifyIcon" as its key, not "DevicePermissionsNotifyIcon". VersionNotifyIcon works
    /// the same way.
    /// </summary>
    public NImage DevicePermissionsNotifyIcon =>
        SafeTransNotifyIcon;

    public NImage SafeTransNotifyIcon =>
        GetImage();

    public NImage VersionNotifyIcon =>
        SafeTransNotifyIcon;

    public NImage GenericProfilePhoto =>
        GetImage();

    protected abstract NImage GetImage([CallerMemberName, NotNull] string? memberName = null);
}
