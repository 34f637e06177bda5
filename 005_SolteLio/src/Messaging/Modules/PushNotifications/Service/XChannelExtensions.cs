/*
 * Turns a queryable object or a channel into a push client by wrapping it in a private adapter.
 * Every push operation casts its request fragment to an element, wraps it in a set-type query and
 * sends it over the channel. Fault and state members pass straight through to the channel. Only
 * ScheduleWakeAsync reads the reply, converting it back into a schedule-wake fragment.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Messaging.Modules.Tasks.Service;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.PushNotifications.Service
{
	public static class XChannelExtensions
	{
		public static IPushClient AsPushClient([NotNull] this IXQueryable queryable)
		{
			// Each call builds a new XChannel, so clients made from the same queryable do not
			// share a channel.
			return new ChannelClient(new XChannel(queryable));
		}

		public static IPushClient AsPushClient([NotNull] this IXChannel channel)
		{
			return new ChannelClient(channel);
		}

		private class ChannelClient : IPushClient
		{
			private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				this._channel = channel;
			}

			public void OnFaulted([NotNull] Action<AggregateException> action)
			{
				this._channel.OnFaulted(action);
			}

			public bool IsFaulted => this._channel.IsFaulted;

			public XChannelState ChannelState => this._channel.State;

			public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
			{
				return this._channel.StateChanged.Subscribe(action);
			}

			[Trace]
			public Task EnqueueRegisterAsync([NotNull] XPushRegistration request, AsyncOptions asyncOptions)
			{
				return this._channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request), asyncOptions);
			}

			[Trace]
			public Task RegisterAsync([NotNull] XPushRegistration request, AsyncOptions<XTaskProgress> asyncOptions)
			{
				// Sends the same query as EnqueueRegisterAsync; only the options type differs,
				// here carrying task progress.
				return this._channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request), asyncOptions);
			}

			[Trace]
			public Task SendDeliveryReceiptAsync([NotNull] XServerId serviceId, [NotNull] XPushDeliveryReceipt request, AsyncOptions asyncOptions)
			{
				// Unlike the other operations, the service id is also handed to SetRequest along
				// with the receipt.
				return this._channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request, serviceId), asyncOptions);
			}

			[Trace]
			public Task TestAsync([NotNull] XPushTest request, AsyncOptions asyncOptions)
			{
				return this._channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request), asyncOptions);
			}

			[Trace]
			public Task<XPushScheduleWake> ScheduleWakeAsync([NotNull] XPushScheduleWake request, AsyncOptions asyncOptions)
			{
				// When the query completes, its RequestOrResponse element is cast into the result.
				return this._channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request), asyncOptions).ToResult(x => (XPushScheduleWake)x.RequestOrResponse);
			}
		}
	}
}
