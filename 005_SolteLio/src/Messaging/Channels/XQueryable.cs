/*
 * Supplies a shared queryable that rejects every query with a ServiceUnavailable stanza error.
 */
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
	public static class XQueryable
	{
		public static readonly IXQueryable Unavailable = new UnavailableQueryable();

		private class UnavailableQueryable : IXQueryable
		{
			/// <summary>
			/// The error comes back as a faulted task, not a synchronous throw, so it reaches the
			/// caller when the task is awaited.
			/// </summary>
			public Task QueryAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
				=> Task.FromException(new XStanzaErrorException(XStanzaErrors.ServiceUnavailable));
		}
	}
}
