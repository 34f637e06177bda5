/*
 * Turns a generic query object or channel into a typed client for SafeZone alerts, with every
 * member forwarding to the one wrapped channel. Command methods build a set query from the request
 * and its SafeZoneId and return the channel's task without reading any reply. Read methods build a
 * get query the same way and cast the reply payload back to the request's own type. Paged reads,
 * server-message subscriptions, fault handling and channel state are handed to the channel or its
 * stanza stream.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using SolteLio.SafeZone.Alerts.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Service
{
	/// <summary>The type-safe extentions for <see cref="IXChannel"/>.</summary>
	public static class XChannelExtensions
	{
		/// <summary>Convert this query object into a client for querying and managing SafeZone alerts.</summary>
		/// <param name="queryable">The queryable object.</param>
		/// <returns>A type-safe SafeZone alert queryable client.</returns>
		public static ISafeZoneAlertClient AsSafeZoneAlertClient([NotNull] this IXQueryable queryable)
		{
			// A bare queryable has no channel of its own, so it is first wrapped in an XChannel;
			// from then on it behaves the same as the channel overload.
			return new ChannelClient(new XChannel(queryable));
		}

		/// <summary>Convert this channel object into a client for querying and managing SafeZone alerts.</summary>
		/// <param name="channel">The channel object.</param>
		/// <returns>A type-safe SafeZone alert channel client.</returns>
		public static ISafeZoneAlertClient AsSafeZoneAlertClient([NotNull] this IXChannel channel)
		{
			// The given channel is used as is, so clients made twice from one channel share its
			// state, fault handlers and server messages.
			return new ChannelClient(channel);
		}

		/// <summary>
		/// Holds no state beyond the channel, so each call's behaviour depends only on the request
		/// and the channel's current state.
		/// </summary>
		private class ChannelClient : ISafeZoneAlertClient
		{
			private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				_channel = channel;
			}

			/// <summary>
			/// The handler is registered on the channel itself, not on this wrapper, so it sees
			/// faults from any user of the same channel.
			/// </summary>
			public void OnFaulted([NotNull] Action<AggregateException> action)
			{
				_channel.OnFaulted(action);
			}

			public bool IsFaulted
			{
				get
				{
					return _channel.IsFaulted;
				}
			}

			/// <summary>
			/// Acknowledge, alert, cancel, resolve, restore, set-categories and tag subscribe or
			/// unsubscribe all follow this pattern: a set query keyed by request.SafeZoneId, whose
			/// task signals completion only.
			/// </summary>
			public Task AcknowledgeAsync([NotNull] XSafeZoneAlertAcknowledge request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public Task AlertAsync([NotNull] XSafeZoneAlert request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public Task CancelAsync([NotNull] XSafeZoneAlertCancel request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <summary>
			/// Returns a pageable that keeps the request and channel; no query is built or sent by
			/// this method itself.
			/// </summary>
			public IPageable<XSafeZoneAlert> GetAlerts([NotNull] XSafeZoneAlerts request)
			{
				return new GetAlertsPageable(request, _channel);
			}

			public Task<XSafeZoneAlerts> GetAlertsAsync([NotNull] XSafeZoneAlerts request, AsyncOptions asyncOptions)
			{
				// The reply payload is cast explicitly to XSafeZoneAlerts, so a reply carrying
				// another payload type fails the cast instead of yielding null.
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
				.ToResult<XSafeZoneAlerts, XQuery>(x => (XSafeZoneAlerts)x.RequestOrResponse);
			}

			public IPageable<XSafeZoneAlert> GetHistory([NotNull] XSafeZoneAlertHistory request)
			{
				// Works like GetAlerts, but pages the alert history for the given request.
				return new GetAlertHistoryPageable(request, _channel);
			}

			public Task<XSafeZoneAlertHistory> GetHistoryAsync([NotNull] XSafeZoneAlertHistory request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
				.ToResult<XSafeZoneAlertHistory, XQuery>(x => (XSafeZoneAlertHistory)x.RequestOrResponse);
			}

			public Task<XSafeZoneAlertCategories> GetCategoriesAsync([NotNull] XSafeZoneAlertCategories request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
				.ToResult<XSafeZoneAlertCategories, XQuery>(x => (XSafeZoneAlertCategories)x.RequestOrResponse);
			}

			public Task<XSafeZoneAlertState> GetStateAsync([NotNull] XSafeZoneAlertState request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
				.ToResult<XSafeZoneAlertState, XQuery>(x => (XSafeZoneAlertState)x.RequestOrResponse);
			}

			public Task ResolveAsync([NotNull] XSafeZoneAlertResolve request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public Task RestoreAsync([NotNull] XSafeZoneAlertRestore request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public Task SetCategoriesAsync([NotNull] XSafeZoneAlertCategories request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <summary>
			/// Only server messages whose payload is XSafeZoneAlertAcknowledge reach the action;
			/// disposing the returned handle stops delivery.
			/// </summary>
			public IDisposable SubscribeAcknowledge([NotNull]Action<XSafeZoneAlertAcknowledge> action)
			{
				return _channel.Stanzas.OnServerMessage<XSafeZoneAlertAcknowledge>().Subscribe(action);
			}

			public IDisposable SubscribeResolve([NotNull]Action<XSafeZoneAlertResolve> action)
			{
				return _channel.Stanzas.OnServerMessage<XSafeZoneAlertResolve>().Subscribe(action);
			}

			public XChannelState ChannelState
			{
				get
				{
					return _channel.State;
				}
			}

			/// <summary>
			/// Receives each change on the channel's StateChanged stream, while ChannelState above
			/// gives only the value at the moment it is read.
			/// </summary>
			public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
			{
				return _channel.StateChanged.Subscribe(action);
			}

			/// <summary>
			/// Uses a set query like the other commands, so the task completes once the channel's
			/// query completes, without a typed result.
			/// </summary>
			public Task SubscribeTagsAsync([NotNull] XSafeZoneAlertSubscribe request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			public Task UnsubscribeTagsAsync([NotNull] XSafeZoneAlertUnsubscribe request, AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}
		}
	}
}
