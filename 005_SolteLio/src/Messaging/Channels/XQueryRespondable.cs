/*
 * Sends a query to registered responders in turn until one of them sets a response. A query that
 * no responder answers gets ServiceUnavailable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Collections.Concurrent;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
	public sealed class XQueryRespondable : IXRespondable, IXQueryable
	{
		private readonly ConcurrentDictionary<object, IXResponder> _responders = new ConcurrentDictionary<object, IXResponder>();

		/// <summary>
		/// HasResponse is checked before CanRespond on each step. With responders A (cannot
		/// answer), B (sets a result) and C, C is never asked. ConcurrentDictionary enumeration
		/// follows no set order and does not throw if responders are added or removed during the
		/// loop.
		/// </summary>
		public async Task QueryAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
		{
			try
			{
				using (IEnumerator<IXResponder> enumerator = _responders.Values.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						IXResponder responder = enumerator.Current;

						if (queryResponse.HasResponse)
							break;

						if (!responder.CanRespond(queryResponse.Request))
							continue;

						await responder.RespondAsync(queryResponse, asyncOptions);
					}
				}

                if (!queryResponse.HasResponse)
					queryResponse.SetError(XStanzaErrors.ServiceUnavailable);
			}
			catch (OperationCanceledException) { throw; }
			catch (XStanzaErrorException exception)
			{
				// Every fallback error is set only when no response exists yet, because setting a
				// second response would throw.
				if (!queryResponse.HasResponse)
					queryResponse.SetError(exception.StanzaError);
			}
			catch (Exception)
			{
				if (!queryResponse.HasResponse)
					queryResponse.SetError(XStanzaErrors.InternalServerError);
			}
		}

		public IDisposable AddResponder([NotNull] IXResponder responder)
		{
			// A new token keys each registration, so adding the same responder twice gives two
			// entries, and each disposable removes only its own entry.
			object token = new object();
			_responders[token] = responder;
			return Disposable.Delegate(() => _responders.Remove(token));
		}
	}
}
