/*
 * Extension methods that turn a few plain arguments into protocol request objects from the
 * XSafeZone* Build factories, then hand each request to the matching request-taking method on
 * ISafeZoneNotificationClient. The methods keep no shared state and need no call order. Each one
 * builds a request and makes a single client call. The Task-returning ones return the client's
 * task unchanged. The two GetNotifications overloads instead wrap the client's pageable result
 * with Limit, so the number of pages is capped.
 */
using System.Collections.Immutable;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Notifications.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Notifications.Service
{
    public static class ISafeZoneNotificationClientExtensions
    {
        /// <summary>
        /// Default page cap passed to Limit by both GetNotifications overloads when the caller
        /// gives no maxPageCount. The GreaterThan(0) contract on that parameter rejects zero and
        /// negative values.
        /// </summary>
        public const int DefaultNotificationsMaxPageCount = 10;

        /// <summary>
        /// Passes asyncOptions through as given, even when it is null. The parameterless overload
        /// below swaps a null for AsyncOptions.None.
        /// </summary>
        public static Task<XSafeZoneMyNotifications> GetMyNotificationsAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            var request = XSafeZoneMyNotifications.Build.Get(safeZoneId);
            return client.GetMyNotificationsAsync(request, asyncOptions);
        }
        
        /// <summary>
        /// Builds a request with no safe-zone id. A null or omitted asyncOptions becomes
        /// AsyncOptions.None before the client call, so callers can leave it out.
        /// </summary>
        public static Task<XSafeZoneMyNotifications> GetMyNotificationsAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            AsyncOptions asyncOptions = null)
        {
            var request = XSafeZoneMyNotifications.Build.Get();
            return client.GetMyNotificationsAsync(request, asyncOptions ?? AsyncOptions.None);
        }

        /// <summary>
        /// The returned Task carries no value; it completes or faults with the client's delete
        /// call.
        /// </summary>
        public static Task DeleteTemplateAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId templateId,
            AsyncOptions asyncOptions)
        {
            var request = XSafeZoneNotificationDeleteTemplate.Build.Delete(safeZoneId, templateId);
            return client.DeleteTemplateAsync(request, asyncOptions);
        }
        
        /// <summary>
        /// Works like DeleteTemplateAsync, but the request names a template category id instead of
        /// a template id.
        /// </summary>
        public static Task DeleteTemplateCategoryAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId categoryId,
            AsyncOptions asyncOptions)
        {
            var request = XSafeZoneNotificationDeleteTemplateCategory.Build.Delete(safeZoneId, categoryId);
            return client.DeleteTemplateCategoryAsync(request, asyncOptions);
        }

        /// <summary>
        /// Returns a Task like the other async wrappers, though its name has no Async suffix.
        /// </summary>
        public static Task<XSafeZoneNotificationReport> GetDeliveryReport(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId id,
            AsyncOptions asyncOptions)
        {
            var request = XSafeZoneNotificationReport.Build.DeliveryReport(safeZoneId, id);
            return client.GetDeliveryReportAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneNotifications> GetNotificationsAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // The (XTags)null cast sets which Build.Get overload receives the null, so this
            // request has no tag filter and only the rsmSet window.
            var request = XSafeZoneNotifications.Build.Get(
                safeZoneId,
                (XTags)null,
                rsmSet);
            return client.GetNotificationsAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneNotifications> GetNotificationsAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            XTags tags,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // tags and rsmSet go to Build.Get unchanged. Neither is null-checked here, unlike
            // safeZoneId.
            var request = XSafeZoneNotifications.Build.Get(
               safeZoneId,
               tags,
               rsmSet);
            return client.GetNotificationsAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneNotifications> GetNotificationsAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            XTags tags,
            System.DateTimeOffset start,
            System.DateTimeOffset end,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // start and end go to the time-range Build.Get overload. Nothing here checks that
            // start is before end.
            var request = XSafeZoneNotifications.Build.Get(
               safeZoneId,
               tags,
               start,
               end,
               rsmSet);
            return client.GetNotificationsAsync(request, asyncOptions);
        }

        /// <summary>
        ///     Creates an asynchronous read-only collection of all notifications
        ///     under the provided store.
        /// </summary>
        public static IPageable<XSafeZoneNotification> GetNotifications(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            [GreaterThan(0)] int maxPageCount = DefaultNotificationsMaxPageCount)
        {
            // Both null casts pick the tags-and-rsm overload, so the request starts with no tag
            // filter and no result-set window. The client's pageable is then passed through
            // Limit(maxPageCount).
            return client
                .GetNotifications(XSafeZoneNotifications.Build.Get(safeZoneId, (XTags)null, (XRsmSet)null))
                .Limit(maxPageCount);
        }
      
        /// <summary>
        ///     Creates an asynchronous read-only collection of all notifications
        ///     under the provided store with optionally filtered by the provided list tags.
        /// </summary>
        public static IPageable<XSafeZoneNotification> GetNotifications(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            [XValid(AllowNull = true)] XTags tags,
            [GreaterThan(0)] int maxPageCount = DefaultNotificationsMaxPageCount)
        {
            // Same as the overload above, but the tag filter is passed on. XValid(AllowNull =
            // true) allows a null tags value, which gives the unfiltered request.
            return client
                .GetNotifications(XSafeZoneNotifications.Build.Get(safeZoneId, tags, (XRsmSet)null))
                .Limit(maxPageCount);
        }

        public static Task<XSafeZoneNotificationTemplates> GetTemplatesAsync(
            [NotNull] this ISafeZoneNotificationClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            // The request carries only the safe-zone id. Results arrive as one
            // XSafeZoneNotificationTemplates value rather than as pages.
            var request = XSafeZoneNotificationTemplates.Build.Get(safeZoneId);
            return client.GetTemplatesAsync(request, asyncOptions);
        }
    }
}
