/*
 * Answers ping queries. CanRespond accepts any query whose request element is in the ping
 * namespace, and RespondAsync gives such a query an empty successful result and then returns an
 * already completed task.
 */
using System.Threading.Tasks;
using PostSharp.Patterns.Threading;
using PostSharp.Patterns.Contracts;

using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Ping.Protocol;


namespace SolteLio.Messaging.Modules.Ping.Application
{
	/// <summary>
	/// Responds to XMPP pings
	/// </summary>
	[Trace]
	public sealed class PingResponder :
		IXResponder
	{
		#region IXResponder

		public bool CanRespond([NotNull] XQuery query)
		{
			return query.RequestOrResponse.Name.Namespace == XPingNames.Namespace;
		}

		public Task RespondAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
		{
			// The namespace test repeats CanRespond's check, so a query of another kind gets no
			// result from this responder.
			if (queryResponse.Request.RequestOrResponse.Name.Namespace == XPingNames.Namespace)
			{
				queryResponse.SetResult();
			}

			return Task.CompletedTask;
		}

		#endregion
	}
}
