/*
 * Exposes the SafeZone notification operations over a messaging channel. The two extension methods
 * wrap either a queryable or an existing channel in a private client, and every client member
 * forwards to that channel. Write operations (delete, set, notify) build a set query and return a
 * task that only completes or fails. Read operations build a get query and cast the reply's
 * RequestOrResponse to the request's own type. Each query is addressed by the request's
 * SafeZoneId, and fault and state reporting come straight from the channel.
 */
namespace SolteLio.SafeZone.Notifications.Service
{
    using System;
    using System.Reactive.Linq;

    using SolteLio.Collections.Generic;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.SafeZone.Notifications.Protocol;
    using SolteLio.Threading.Tasks;

    using PostSharp.Patterns.Contracts;

    public static class XChannelExtensions
    {
        /// <summary>
        /// A new XChannel is created around the queryable on each call, so two calls give two
        /// clients with separate channels over the same queryable.
        /// </summary>
        public static ISafeZoneNotificationClient AsSafeZoneNotificationClient([NotNull] this IXQueryable queryable)
        {
            return new ChannelClient(new XChannel(queryable));
        }

        /// <summary>
        /// The client keeps the given channel as is, so it shares fault state and channel state
        /// with any other code using that channel.
        /// </summary>
        public static ISafeZoneNotificationClient AsSafeZoneNotificationClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        /// <summary>
        /// Holds no state apart from the channel, so the client is only as usable as that channel.
        /// </summary>
        private class ChannelClient : ISafeZoneNotificationClient, IFaultable
        {
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            /// <summary>
            /// The action is registered on the channel itself; the client adds no fault handling of
            /// its own.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            public bool IsFaulted => _channel.IsFaulted;

            /// <summary>
            /// No reply is read for set queries; the task only signals that the channel finished
            /// the query or failed.
            /// </summary>
            public System.Threading.Tasks.Task DeleteTemplateAsync([NotNull] XSafeZoneNotificationDeleteTemplate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public System.Threading.Tasks.Task DeleteTemplateCategoryAsync([NotNull] XSafeZoneNotificationDeleteTemplateCategory request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            /// <summary>
            /// The reply's RequestOrResponse is cast to the request's own type, so a reply carrying
            /// any other type makes the cast throw when ToResult runs it.
            /// </summary>
            public System.Threading.Tasks.Task<XSafeZoneNotificationReport> GetDeliveryReportAsync([NotNull] XSafeZoneNotificationReport request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneNotificationReport)x.RequestOrResponse);
            }

            public System.Threading.Tasks.Task<XSafeZoneNotifications> GetNotificationsAsync([NotNull] XSafeZoneNotifications request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneNotifications)x.RequestOrResponse);
            }

            /// <summary>
            /// Nothing is sent at this point; the request and the channel go to
            /// GetNotificationsPageable, which performs the paged fetching itself.
            /// </summary>
            public IPageable<XSafeZoneNotification> GetNotifications([NotNull] XSafeZoneNotifications request)
            {
                return new GetNotificationsPageable(request, _channel);
            }

            public System.Threading.Tasks.Task<XSafeZoneMyNotifications> GetMyNotificationsAsync([NotNull] XSafeZoneMyNotifications request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneMyNotifications)x.RequestOrResponse);
            }
                        
            public System.Threading.Tasks.Task<XSafeZoneNotificationTemplateCategories> GetTemplateCategoriesAsync([NotNull] XSafeZoneNotificationTemplateCategories request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(c => (XSafeZoneNotificationTemplateCategories)c.RequestOrResponse);
            }

            public System.Threading.Tasks.Task<XSafeZoneNotificationTemplates> GetTemplatesAsync([NotNull] XSafeZoneNotificationTemplates request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneNotificationTemplates)x.RequestOrResponse);
            }

            /// <summary>
            /// A notification is sent as a set query keyed by SafeZoneId, the same way as template
            /// writes, and likewise returns no reply data.
            /// </summary>
            public System.Threading.Tasks.Task NotifyAsync([NotNull] XSafeZoneNotification request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }
            
            public System.Threading.Tasks.Task SetTemplateAsync([NotNull] XSafeZoneNotificationTemplate request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public System.Threading.Tasks.Task SetTemplateCategoryAsync([NotNull] XSafeZoneNotificationTemplateCategory request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            /// <summary>
            /// The caller owns the returned IDisposable and must dispose it to stop receiving state
            /// changes.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                return _channel.StateChanged.Subscribe(action);
            }

            /// <summary>
            /// Reads the channel's state at the moment of access; use SubscribeChannelState to
            /// follow later changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;
        }
    }
}
