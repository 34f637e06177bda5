/*
 * Adapts a query channel into a workflow client. Each extension method checks its argument and
 * wraps it in a private ChannelClient; a bare IXQueryable is first wrapped in an XChannel.
 * ChannelClient passes fault handling and state straight to the channel. Each workflow call
 * becomes a set or get query addressed to the request's ServiceId and sent through the channel's
 * QueryAsync, and get calls cast the reply payload to the expected type.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Workflows.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Validation;
using PostSharp.Patterns.Diagnostics;
using PostSharp.Patterns.Formatters;
using PostSharp.Patterns.Threading;
using PostSharp.Reflection;
using static PostSharp.Patterns.Diagnostics.FormattedMessageBuilder;

namespace SolteLio.Messaging.Modules.Workflows.Service
{
	public static class XChannelExtensions
	{
		#region Methods

		public static IWorkflowClient AsWorkflowClient(
			[NotNull] this IXQueryable queryable
		)
		{
			queryable.Validate().Value();

			// A new XChannel is built on every call, so two calls on one queryable yield two
			// separate channels.
			return new ChannelClient(new XChannel(queryable));
		}

		public static IWorkflowClient AsWorkflowClient(
			[NotNull] this IXChannel channel
		)
		{
			channel.Validate().Value();

			return new ChannelClient(channel);
		}

		#endregion

		#region Classes

		private class ChannelClient : IWorkflowClient, IFaultable
		{
			#region Fields

			/// <summary>
			/// The client's only state; fault status, channel state and all queries go through this
			/// one channel.
			/// </summary>
			private readonly IXChannel
				_channel;

			#endregion

			#region Constructors

			public ChannelClient(
				IXChannel channel
			)
			{
				_channel = channel;
			}

			#endregion

			#region Methods

			public void OnFaulted(
				[NotNull] Action<AggregateException> action
			)
			{
				action.Validate().Value();

				// The handler is registered on the channel itself rather than kept by this client.
				_channel.OnFaulted(action);
			}

			#endregion

			#region Properties

			public bool IsFaulted =>
				_channel.IsFaulted;

			public XChannelState ChannelState =>
				_channel.State;

			#endregion

			#region Methods

			public IPageable<XWorkflow> GetWorkflows(
				[NotNull] XWorkflows request
			)
			{
				request.Validate().Value();

				// Paging is left to GetWorkflowsPageable, which receives both the request and the
				// channel.
				var result = new GetWorkflowsPageable(request, _channel);

				return result;
			}

			[Trace]
			public Task SetWorkflowAsync(
				[NotNull] XWorkflow request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// A set request yields a plain Task, so any reply payload is not read.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.SetRequest(
						request, request.ServiceId),
					asyncOptions
				);

				return result;
			}

			[Trace]
			public Task<XWorkflow> GetWorkflowAsync(
				[NotNull] XWorkflow request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// The selector casts RequestOrResponse to XWorkflow; a reply carrying another
				// payload type makes that cast throw InvalidCastException.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.GetRequest(
						request, request.ServiceId),
					asyncOptions
				).ToResult(
					x => (XWorkflow) x.RequestOrResponse
				);

				return result;
			}

			[Trace]
			public Task DeleteWorkflowAsync(
				[NotNull] XWorkflowDeleteWorkflow request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// Deletion travels as a set request carrying the delete element, on the same path
				// as SetWorkflowAsync.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.SetRequest(
						request, request.ServiceId),
					asyncOptions
				);

				return result;
			}

			[Trace]
			public Task<XWorkflowTriggers> GetTriggersAsync(
				[NotNull] XWorkflowTriggers request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// Same get-and-cast pattern as GetWorkflowAsync, with the reply expected to be
				// XWorkflowTriggers.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.GetRequest(
						request, request.ServiceId),
					asyncOptions
				).ToResult(
					x => (XWorkflowTriggers) x.RequestOrResponse
				);

				return result;
			}

			[Trace]
			public Task<XWorkflowConditions> GetConditionsAsync(
				[NotNull] XWorkflowConditions request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// Same get-and-cast pattern, with the reply expected to be XWorkflowConditions.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.GetRequest(
						request, request.ServiceId),
					asyncOptions
				).ToResult(
					x => (XWorkflowConditions) x.RequestOrResponse
				);

				return result;
			}

			[Trace]
			public Task<XWorkflowActions> GetActionsAsync(
				[NotNull] XWorkflowActions request,
				[NotNull] AsyncOptions asyncOptions
			)
			{
				request.Validate().Value();
				asyncOptions.Validate().Value();

				// Same get-and-cast pattern, with the reply expected to be XWorkflowActions.
				var result = _channel.QueryAsync(
					XFragment<XQuery>.Build.GetRequest(
						request, request.ServiceId),
					asyncOptions
				).ToResult(
					x => (XWorkflowActions) x.RequestOrResponse
				);

				return result;
			}

			#endregion
		}

		#endregion
	}
}
