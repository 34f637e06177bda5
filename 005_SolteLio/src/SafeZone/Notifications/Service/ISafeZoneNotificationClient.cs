/*
 * Declares the client contract for SafeZone notifications. It covers sending notifications,
 * listing all notifications or only the caller's own, and fetching delivery reports. It also
 * manages templates and template categories and tracks channel state. Each call takes a request
 * object whose type matches what it returns, and every Task method takes AsyncOptions.
 */
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Notifications.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Notifications.Service;

public interface ISafeZoneNotificationClient
    : IFaultable
{
    #region Properties

    XChannelState ChannelState
    {
        get;
    }
    #endregion

    #region Methods
    Task DeleteTemplateAsync(
        [NotNull]
        XSafeZoneNotificationDeleteTemplate request,
        AsyncOptions asyncOptions);

    Task DeleteTemplateCategoryAsync(
        [NotNull]
        XSafeZoneNotificationDeleteTemplateCategory request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneNotificationReport> GetDeliveryReportAsync(
        [NotNull]
        XSafeZoneNotificationReport request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneNotifications> GetNotificationsAsync(
        [NotNull]
        XSafeZoneNotifications request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Pageable counterpart of GetNotificationsAsync over the same request type;
    /// GetMyNotificationsAsync has no pageable form here.
    /// </summary>
    IPageable<XSafeZoneNotification> GetNotifications(
        [NotNull]
        XSafeZoneNotifications request);

    Task<XSafeZoneMyNotifications> GetMyNotificationsAsync(
        [NotNull]
        XSafeZoneMyNotifications request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneNotificationTemplateCategories> GetTemplateCategoriesAsync(
        [NotNull]
        XSafeZoneNotificationTemplateCategories request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneNotificationTemplates> GetTemplatesAsync(
        [NotNull]
        XSafeZoneNotificationTemplates request,
        AsyncOptions asyncOptions);

    Task NotifyAsync(
        [NotNull]
        XSafeZoneNotification request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// The Set and Delete methods for templates and categories return a plain Task. A caller that
    /// needs the stored result must read it back through GetTemplatesAsync or
    /// GetTemplateCategoriesAsync.
    /// </summary>
    Task SetTemplateAsync(
        [NotNull]
        XSafeZoneNotificationTemplate request,
        AsyncOptions asyncOptions);

    Task SetTemplateCategoryAsync(
        [NotNull]
        XSafeZoneNotificationTemplateCategory request,
        AsyncOptions asyncOptions);

    IDisposable SubscribeChannelState(
        [NotNull]
        Action<XChannelState>
            action);
    #endregion
}
