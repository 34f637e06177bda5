/*
 * Adapts a messaging channel into the desktop-notification client interface. The two extension
 * methods check for null, then wrap either a raw queryable (first put inside an XChannel) or an
 * existing channel in the private ChannelClient. Each client call checks its arguments, then
 * builds a query addressed to the request's SafeZoneId and sends it on the shared channel.
 * Template, recipient and status lookups go out as get requests, and each casts the reply's
 * payload back to the same fragment type it sent. Cancel goes out as a set request and passes on
 * the untyped task. Fault state and channel state are read straight from the wrapped channel, so
 * the client holds no state of its own.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.DesktopNotifications.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.DesktopNotifications.Service
{
	public static class XChannelExtensions
	{
		/// <summary>
		/// Unlike the overload below, this one creates a new XChannel around the queryable on every
		/// call.
		/// </summary>
		public static ISafeZoneDesktopNotificationClient AsSafeZoneDesktopNotificationClient([NotNull] this IXQueryable queryable)
		{
			if (queryable == null) { throw new ArgumentNullException(nameof(queryable)); }
			return new ChannelClient(new XChannel(queryable));
		}

		public static ISafeZoneDesktopNotificationClient AsSafeZoneDesktopNotificationClient([NotNull] this IXChannel channel)
		{
			if (channel == null) { throw new ArgumentNullException(nameof(channel)); }
			return new ChannelClient(channel);
		}

		private class ChannelClient : ISafeZoneDesktopNotificationClient, IFaultable
		{
			private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				_channel = channel;
			}

			/// <summary>
			/// Forwards the callback to the channel, so faults are raised by the channel and not by
			/// this client.
			/// </summary>
			public void OnFaulted([NotNull] Action<AggregateException> action)
			{
				if (action == null) { throw new ArgumentNullException(nameof(action)); }
				_channel.OnFaulted(action);
			}

			public bool IsFaulted => _channel.IsFaulted;

			public Task<XSafeZoneDesktopNotificationTemplates> GetTemplatesAsync([NotNull] XSafeZoneDesktopNotificationTemplates request, AsyncOptions asyncOptions)
			{
				if (request == null) { throw new ArgumentNullException(nameof(request)); }
				if (asyncOptions == null) { throw new ArgumentNullException(nameof(asyncOptions)); }
				// The reply's RequestOrResponse element is cast back to the templates type. If the
				// query fails, the error comes through the returned task.
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneDesktopNotificationTemplates)x.RequestOrResponse);
			}

			public Task<XSafeZoneDesktopNotificationRecipients> GetRecipientsAsync([NotNull] XSafeZoneDesktopNotificationRecipients request, AsyncOptions asyncOptions)
			{
				if (request == null) { throw new ArgumentNullException(nameof(request)); }
				if (asyncOptions == null) { throw new ArgumentNullException(nameof(asyncOptions)); }
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneDesktopNotificationRecipients)x.RequestOrResponse);
			}

			public Task<XSafeZoneDesktopNotificationStatus> GetStatusAsync([NotNull] XSafeZoneDesktopNotificationStatus request, AsyncOptions asyncOptions)
			{
				if (request == null) { throw new ArgumentNullException(nameof(request)); }
				if (asyncOptions == null) { throw new ArgumentNullException(nameof(asyncOptions)); }
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneDesktopNotificationStatus)x.RequestOrResponse);
			}

			public Task CancelAsync([NotNull] XSafeZoneDesktopCancelNotification request, AsyncOptions asyncOptions)
			{
				if (request == null) { throw new ArgumentNullException(nameof(request)); }
				if (asyncOptions == null) { throw new ArgumentNullException(nameof(asyncOptions)); }
				// Unlike the get calls, there is no ToResult step, so callers only learn whether
				// the set request finished or failed.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public XChannelState ChannelState => _channel.State;
		}
	}
}
