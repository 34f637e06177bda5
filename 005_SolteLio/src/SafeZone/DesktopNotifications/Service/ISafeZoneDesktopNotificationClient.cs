using System.Threading.Tasks;

using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.DesktopNotifications.Protocol;
using SolteLio.Threading.Tasks;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.DesktopNotifications.Service;

/// <summary>
/// Encapsulates communication with the safezone desktop notification service.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneDesktopNotificationClient : IFaultable
{
    /// <summary>
    /// Gets a current snapshot of the channel state.
    /// </summary>
    XChannelState ChannelState
    {
        // A snapshot read once; this client offers no channel-state subscription.
        get;
    }

    /// <summary>
    /// Asynchronously gets the desktop notification templates.
    /// </summary>
    Task<XSafeZoneDesktopNotificationTemplates> GetTemplatesAsync(
        [NotNull]
        XSafeZoneDesktopNotificationTemplates request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the desktop notification recipients.
    /// </summary>
    Task<XSafeZoneDesktopNotificationRecipients> GetRecipientsAsync(
        [NotNull]
        XSafeZoneDesktopNotificationRecipients request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the status of a desktop notification.
    /// </summary>
    Task<XSafeZoneDesktopNotificationStatus> GetStatusAsync(
        [NotNull]
        XSafeZoneDesktopNotificationStatus request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously cancels a desktop notification.
    /// </summary>
    Task CancelAsync(
        [NotNull]
        XSafeZoneDesktopCancelNotification request,
        AsyncOptions asyncOptions);
}
