/*
 * Adapts a query source or a message channel into an audit client. A queryable is first wrapped in
 * a new XChannel, so both overloads end up with the same channel-backed client. The client sends
 * audit queries over that channel. Its state, state-change subscription and fault handling are
 * passed straight through to the channel.
 */
using System;
using static Validate;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging.Modules.Auditing.Protocol;

namespace SolteLio.Messaging.Modules.Auditing.Service
{
	public static partial class XChannelExtensions
	{
		public static IAuditClient AsAuditClient([NotNull] this IXQueryable queryable)
		{
			Argument.IsNotNull(nameof(queryable), queryable);

			return new ChannelClient(new XChannel(queryable));
		}

		public static IAuditClient AsAuditClient([NotNull] this IXChannel channel)
		{
			Argument.IsNotNull(nameof(channel), channel);

			return new ChannelClient(channel);
		}

		private class ChannelClient : IAuditClient, IFaultable
		{
			private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				_channel = channel;
			}

			/// <summary>
			/// Returns a pageable built from the request and this client's channel, which is used
			/// for the paged record requests.
			/// </summary>
			public IPageable<XAuditRecord> GetRecords([NotNull] XAuditRecords request)
			{
				Argument.IsNotNull(nameof(request), request);

				return new GetRecordsPageable(request, _channel);
			}
			[TraceAsync]
			public Task<XAuditRecords> GetRecordsAsync([NotNull] XAuditRecords request, [TraceArgument(Suppress = true)] AsyncOptions asyncOptions)
			{
				Argument.IsNotNull(nameof(request), request);
				Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

				return _channel.QueryAsync(XQuery.Build.GetRequest(request, null, null), asyncOptions).ToResult(x => (XAuditRecords) x.RequestOrResponse);
			}

			/// <summary>
			/// Disposing the returned subscription stops further state callbacks.
			/// </summary>
			public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
			{
				Argument.IsNotNull(nameof(action), action);

				return _channel.StateChanged.Subscribe(action);
			}

			public XChannelState ChannelState
			{
				get { return _channel.State; }
			}

			/// <summary>
			/// Fault handlers are registered on the channel itself, so they also see faults raised
			/// by other users of that channel.
			/// </summary>
			public void OnFaulted([NotNull] Action<AggregateException> action)
			{
				Argument.IsNotNull(nameof(action), action);

				_channel.OnFaulted(action);
			}

			public bool IsFaulted
			{
				get { return _channel.IsFaulted; }
			}
		}
	}
}
