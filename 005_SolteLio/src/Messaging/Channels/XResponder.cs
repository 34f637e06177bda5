/*
 * Adapts a plain asynchronous function into a responder that accepts every query.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
	public static class XResponder
	{
		/// <summary>
		/// The responder's CanRespond always returns true. Inside XQueryRespondable, this function
		/// is therefore called for any query not yet answered, and it must set a response itself to
		/// stop the search.
		/// </summary>
		public static IXResponder Delegate([NotNull] Func<XQueryResponse, AsyncOptions, Task> function)
		{
			var responder = new DelegateResponder(function);

			return responder;
		}

		private class DelegateResponder : IXResponder
		{
			private readonly Func<XQueryResponse, AsyncOptions, Task> _respondHandler;

			public DelegateResponder([NotNull] Func<XQueryResponse, AsyncOptions, Task> respondHandler)
			{
				_respondHandler = respondHandler;
			}

			public bool CanRespond(XQuery query) => true;

			/// <summary>
			/// Returns the function's task directly, so exceptions and cancellation reach
			/// QueryAsync's handlers.
			/// </summary>
			public Task RespondAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
				=> _respondHandler(queryResponse, asyncOptions);
		}
	}
}
