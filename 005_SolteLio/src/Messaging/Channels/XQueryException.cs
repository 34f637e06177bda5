/*
 * Wraps a failed query exchange in an exception that carries the stanza error plus both the
 * request and the error response. Each constructor passes through the same error check before the
 * base constructor runs.
 */
using System;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;

namespace SolteLio.Messaging.Channels
{
	public class XQueryException : XStanzaErrorException
	{
		/// <summary>
		/// Runs inside each constructor's base call, so an unanswered or non-error response raises
		/// ArgumentException before any exception state exists.
		/// </summary>
		private static XStanzaError GetError(XQueryResponse response)
		{
			if (!response.HasResponse || !response.Response.IsError)
				throw new ArgumentException("'response' must be an error response.");

			return response.Response.Error;
		}

		public XQueryException([NotNull] XQueryResponse response)
			: base(GetError(response))
		{
			// Request and Response are both kept after AsSealed, so the exception holds the pair
			// exactly as it stood when thrown.
			Request = response.Request.AsSealed();
			Response = response.Response.AsSealed();
		}

		public XQueryException([NotNull] XQueryResponse response, bool isRemote)
			: base(GetError(response), isRemote)
		{
			Request = response.Request.AsSealed();
			Response = response.Response.AsSealed();
		}

		public XQueryException([NotNull] XQueryResponse response, string message)
			: base(GetError(response), message)
		{
			Request = response.Request.AsSealed();
			Response = response.Response.AsSealed();
		}

		public XQueryException([NotNull] XQueryResponse response, string message, Exception innerException)
			: base(GetError(response), message, innerException)
		{
			Request = response.Request.AsSealed();
			Response = response.Response.AsSealed();
		}

		public XQuery Request { get; }
		public XQuery Response { get; }
	}
}
