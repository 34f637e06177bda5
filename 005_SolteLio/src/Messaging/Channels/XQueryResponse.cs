/*
 * Holds one query together with its single answer, which may be an error, a plain result, a result
 * carrying an element, or a caller-built response. Whichever setter runs first wins; later setters
 * throw InvalidOperationException. After the answer is stored, the callback given at construction
 * is invoked with it.
 */
using System;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;

namespace SolteLio.Messaging.Channels
{
	public class XQueryResponse
	{
		/// <summary>
		/// Called once with the stored answer, after the lock is released, so the callback runs
		/// without holding _syncRoot.
		/// </summary>
		private readonly Action<XQuery> _responseAction;
		private readonly object _syncRoot = new object();
		private bool _hasResponse;
		private XQuery _response;

		public XQueryResponse(XQuery request)
			: this(request, Actions.Empty<XQuery>)
		{ }

		public XQueryResponse(
			[XValid(nameof(XQueryResponse))] XQuery request,
			[NotNull] Action<XQuery> responseAction)
		{
			Request = request;

			_responseAction = responseAction;
		}

		/// <summary>
		/// Locked reads let responders on other threads check whether the query is done before they
		/// try to answer it.
		/// </summary>
		public bool HasResponse
		{
			get
			{
				lock (_syncRoot.CheckLock())
					return _hasResponse;
			}
		}

		public XQuery Request { get; }
		public XQuery Response
		{
			get
			{
				lock (_syncRoot.CheckLock())
				{
					// Reading Response before any setter has run throws instead of returning null.
					ThrowIfNotHasResponse();
					return _response;
				}
			}
		}

		public void SetError(XStanzaError value)
		{
			lock (_syncRoot.CheckLock())
			{
				ThrowIfHasResponse();
				_hasResponse = true;
				_response = Request.ToError(value);
			}

			_responseAction(_response);
		}

		public void SetResponse([NotNull] XQuery response)
		{
			// Rejects a reply that is neither a result nor an error, or whose Id differs from the
			// request's Id, before any state changes.
			Validate.Argument.IsEqualTo("response.IsResultOrError", response.IsResultOrError, true);
            Validate.Argument.IsEqualTo("response.Id", response.Id, Request.Id);

            lock (_syncRoot.CheckLock())
			{
				ThrowIfHasResponse();
				_hasResponse = true;
				_response = response;
			}

			_responseAction(_response);
		}

		public void SetResult()
		{
			lock (_syncRoot.CheckLock())
			{
				ThrowIfHasResponse();
				_hasResponse = true;
				_response = Request.ToResult();
			}

			_responseAction(_response);
		}

		public void SetResult(XElement value)
		{
			lock (_syncRoot.CheckLock())
			{
				ThrowIfHasResponse();
				_hasResponse = true;
				_response = Request.ToResult(value);
			}

			_responseAction(_response);
		}

		private void ThrowIfHasResponse()
		{
			// The setters call this while already holding _syncRoot, and C# lock is reentrant, so
			// the nested lock cannot deadlock.
			lock (_syncRoot.CheckLock())
			{
				if (_hasResponse) throw new InvalidOperationException("A response has already been set.");
			}
		}

		private void ThrowIfNotHasResponse()
		{
			lock (_syncRoot.CheckLock())
			{
				if (!_hasResponse) throw new InvalidOperationException("A response has not yet been set.");
			}
		}
    }
}
