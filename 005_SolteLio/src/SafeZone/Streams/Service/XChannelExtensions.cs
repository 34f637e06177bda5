using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Streams.Protocol;
using SolteLio.Threading.Tasks;
using static Validate;

namespace SolteLio.SafeZone.Streams.Service
{
	public static class XChannelExtensions
	{
		/// <summary>
		/// Creates a single-stream <see cref="ISafeZoneStreamClient"/> from an <see cref="IXQueryable"/>.
		/// </summary>
		/// <param name="queryable">The queryable.</param>
		/// <returns>A single-stream <see cref="ISafeZoneStreamClient"/>.</returns>
		public static ISafeZoneStreamClient AsSafeZoneStreamClient([NotNull] this IXQueryable queryable)
		{
			Argument.IsNotNull(nameof(queryable), queryable);

			// A bare queryable is wrapped in a new channel, so the resulting client carries a
			// single stream over that channel.
			return new ChannelClient(new XChannel(queryable));
		}
		
		/// <summary>
		/// Creates an <see cref="ISafeZoneStreamClient"/> from an <see cref="IXChannel"/>.
		/// </summary>
		/// <param name="channel">The channel.</param>
		/// <returns>An <see cref="ISafeZoneStreamClient"/>.</returns>
		public static ISafeZoneStreamClient AsSafeZoneStreamClient([NotNull] this IXChannel channel)
		{
			Argument.IsNotNull(nameof(channel), channel);

			return new ChannelClient(channel);
		}

		private class ChannelClient : ISafeZoneStreamClient, IFaultable
		{
			readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				_channel = channel;
			}

			public void OnFaulted([NotNull] Action<AggregateException> action)
			{
				Argument.IsNotNull(nameof(action), action);

				_channel.OnFaulted(action);
			}

			public bool IsFaulted => _channel.IsFaulted;
			public XChannelState ChannelState => _channel.State;

			public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
			{
				Argument.IsNotNull(nameof(action), action);

				return _channel.StateChanged.Subscribe(action);
			}

			public IDisposable SubscribeChangesets([NotNull] Action<XSafeZoneStreamChangeset> action)
			{
				Argument.IsNotNull(nameof(action), action);

				// Only messages with a server sender that carry a stream changeset reach the
				// action. Other stanzas on the shared channel are ignored, so several subscribers
				// each see the same filtered sequence.
				return _channel.Stanzas.OnMessage()
					.Where(x => x.FromServer != null && x.HasStreamChangeset())
					.Select(x => x.GetStreamChangeset())
					.Subscribe(action);
			}

			public Task StreamAsync([XValid] XSafeZoneStream request, AsyncOptions asyncOptions)
			{
				Argument.IsNotNull(nameof(request), request);
				// SafeZoneId is read before building the query because it addresses the query to
				// that SafeZone's server.
				var safeZoneId = request.SafeZoneId;
				Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

				// The stream element is cast to XElement and wrapped in a query, because the
				// channel accepts requests only as queries.
				var builder = XFragment<XQuery>.Build
					.SetRequest((XElement) request, safeZoneId); // All requests to channel have to be defined in a query.

				// The task completes when the query gets its response, not when any changeset
				// arrives. Changesets come through SubscribeChangesets.
				return _channel.QueryAsync(builder, asyncOptions);
			}
		}
	}

	public static class ISafeZoneCheckInClientExtensions
	{
		/// <summary>
		/// Stops a streaming session.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="safeZoneId">The safeZone id.</param>
		/// <param name="streamId">The stream id.</param>
		/// <param name="asyncOptions">The async options</param>
		/// <returns>The response.</returns>
		public static Task StopAsync([NotNull] this ISafeZoneStreamClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId streamId, AsyncOptions asyncOptions)
		{
			Argument.IsNotNull(nameof(client), client);
			Argument.IsNotNull(nameof(safeZoneId), safeZoneId);
			Argument.IsNotNull(nameof(streamId), streamId);
			Argument.IsNotNull(nameof(asyncOptions), asyncOptions);
			
			var builder = XFragment<XSafeZoneStream>.Build
				.Stop(safeZoneId, streamId);

			// The stop request goes through StreamAsync, so it is validated like a start;
			// ArgumentValidate returns early for Stop after checking the SafeZone and stream ids.
			return client.StreamAsync(builder, asyncOptions);
		}
	}
}
