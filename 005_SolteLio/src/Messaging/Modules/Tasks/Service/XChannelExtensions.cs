/*
 * Adapts a query channel to the task client interface by sending each task operation over one
 * channel as a get or set query. The extension methods either wrap a queryable in a new channel or
 * use a given channel directly. The private client keeps only that channel and forwards its fault
 * and state members to it unchanged.
 */
namespace SolteLio.Messaging.Modules.Tasks.Service
{
	using System;
	using System.Threading.Tasks;
	using PostSharp.Aspects;
	using SolteLio.Diagnostics;
	using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Stanzas;
	using SolteLio.Messaging.Modules.Tasks.Protocol;
	using SolteLio.Threading.Tasks;

	public static class XChannelExtensions
	{
		public static ITaskClient AsTaskClient(
			[NotNull] this IXQueryable queryable)
		{
			// Each call wraps the queryable in a new channel, so repeated calls do not share one
			// channel object.
			return new ChannelClient(new XChannel(queryable));
		}

		public static ITaskClient AsTaskClient(
			[NotNull] this IXChannel channel)
		{
			return new ChannelClient(channel);
		}

		private class ChannelClient : ITaskClient, IFaultable
		{
		    private readonly IXChannel _channel;

			public ChannelClient(IXChannel channel)
			{
				_channel = channel;
			}

			public void OnFaulted(
				[NotNull] Action<AggregateException> action)
			{
				_channel.OnFaulted(action);
			}

			public bool IsFaulted
			{
				get { return _channel.IsFaulted; }
			}

			public Task CancelAsync(
				[NotNull] XTaskCancel request,
				AsyncOptions asyncOptions)
			{
				// Set queries return a task that completes with the query; any response payload is
				// discarded.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
			}

			public Task<XTaskProgress> GetProgressAsync(
				[NotNull] XTaskProgress request,
				AsyncOptions asyncOptions)
			{
				// The response payload is cast to the request's type, so a reply carrying a
				// different payload type fails the cast.
				return _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XTaskProgress)x.RequestOrResponse);
			}

            public Task<XTask> GetTaskAsync(
                [NotNull] XTask request,
                AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XTask)x.RequestOrResponse);
            }

			public Task ReportProgressAsync(
				[NotNull] XTaskProgress request,
				AsyncOptions asyncOptions)
			{
				return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
			}

			public IDisposable SubscribeChannelState(
				[NotNull] Action<XChannelState> action)
			{
				// The caller owns the returned handle and disposes it to end the subscription.
				return _channel.StateChanged.Subscribe(action);
			}

			public XChannelState ChannelState
			{
				get { return _channel.State; }
			}
		}
	}
}
