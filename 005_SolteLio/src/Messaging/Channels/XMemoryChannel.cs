using System;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
    /// <summary>
    /// Joins two in-process endpoints so that whatever one endpoint sends or queries is handed
    /// straight to the other. There is no transport: each endpoint reports itself open and not
    /// faulted, and its REST calls go to XRestful.Unavailable.
    /// </summary>
    public sealed class XMemoryChannel : DisposableObject
    {
        /// <summary>
        /// There are exactly two endpoints, and the routing methods below treat each one as the
        /// opposite of the other.
        /// </summary>
        private readonly XMemoryChannelEndpoint _endpoint1;
        private readonly XMemoryChannelEndpoint _endpoint2;

        /// <summary>
        /// Each XId becomes the From of stanzas and queries sent through that endpoint, but only
        /// when they arrive without a From.
        /// </summary>
        public XMemoryChannel([NotNull] XId endpoint1From, [NotNull] XId endpoint2From)
        {
            _endpoint1 = new(this, endpoint1From);
            _endpoint2 = new(this, endpoint2From);
        }

        protected override void OnDisposing()
        {
            // Because the usings are nested, _endpoint2 is disposed first and then _endpoint1. The
            // finally blocks make sure _endpoint1 is still disposed if disposing _endpoint2
            // throws.
            using (_endpoint1)
            {
                using (_endpoint2)
                {
                }
            }

            base.OnDisposing();
        }

        public IXChannel Endpoint1 => _endpoint1;
        public IXChannel Endpoint2 => _endpoint2;

        /// <summary>
        /// Any source other than _endpoint1 is treated as endpoint 2. A stanza therefore goes to
        /// the observers of the opposite endpoint and never back to its sender.
        /// </summary>
        private void NotifyObservers(XMemoryChannelEndpoint source, XStanza stanza)
        {
            if (source == _endpoint1)
            {
                _endpoint2.NotifyObservers(stanza);
            }
            else
            {
                _endpoint1.NotifyObservers(stanza);
            }
        }

        [Trace]
        private Task RespondAsync(XMemoryChannelEndpoint source, XQueryResponse queryResponse, AsyncOptions asyncOptions)
        {
            if (source == _endpoint1)
            {
                return _endpoint2.RespondAsync(queryResponse, asyncOptions);
            }
            else
            {
                return _endpoint1.RespondAsync(queryResponse, asyncOptions);
            }
        }

        private class XMemoryChannelEndpoint : DisposableObject, IXChannel
        {
            private readonly XMemoryChannel _channel;
            private readonly XId _from;
            /// <summary>
            /// Holds the responders added through AddResponder. Queries sent from the opposite
            /// endpoint are answered here.
            /// </summary>
            private readonly XWeakQueryRespondable _respondable = new();
            private readonly WeakSubject<XStanza> _stanzas = new();

            public XMemoryChannelEndpoint(XMemoryChannel channel, XId from)
            {
                _channel = channel;
                _from = from;
            }

            protected override void OnDisposing()
            {
                using (_stanzas)
                {
                }

                base.OnDisposing();
            }

            /// <summary>
            /// The owning channel calls this when the opposite endpoint sends a stanza, so
            /// subscribers to Stanzas receive it.
            /// </summary>
            public void NotifyObservers(XStanza stanza)
            {
                _stanzas.OnNext(stanza);
            }

            [Trace]
            public Task RespondAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
            {
                return _respondable.QueryAsync(queryResponse, asyncOptions);
            }

            public void OnFaulted([NotNull] Action<AggregateException> action)
                => Faultable.Never.OnFaulted(action);

            /// <summary>
            /// State, StateChanged and IsFaulted come from the fixed AlwaysOpen and Never
            /// providers, so they are never driven by this endpoint.
            /// </summary>
            public bool IsFaulted => Faultable.Never.IsFaulted;
            public XChannelState State => XChannelStateProvider.AlwaysOpen.State;
            public IObservable<XChannelState> StateChanged => XChannelStateProvider.AlwaysOpen.StateChanged;
            public IObservable<XStanza> Stanzas => _stanzas.Subscriber;

            /// <summary>
            /// Clones the request so the caller's object is left as is. It sets From to this
            /// endpoint's id when From is missing, then seals the clone. It wraps the clone with
            /// the caller's SetResponse, so an answer from the other side lands on the original
            /// XQueryResponse. For example, a request with no From sent on Endpoint1 reaches
            /// Endpoint2's responders with From equal to endpoint1From.
            /// </summary>
            [Trace]
            public Task QueryAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
            {
                var clonedQuery = queryResponse.Request.DeepClone();
                if (clonedQuery.From == null)
                {
                    clonedQuery.From = _from;
                }

                clonedQuery.Seal();
                return _channel.RespondAsync(this, new(clonedQuery, queryResponse.SetResponse), asyncOptions);
            }

            public IDisposable AddResponder(IXResponder responder)
            {
                return _respondable.AddResponder(responder);
            }

            /// <summary>
            /// Every HTTP verb is forwarded to XRestful.Unavailable, because this channel has no
            /// HTTP side.
            /// </summary>
            [Trace]
            public Task<HttpResponseMessage> DeleteAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
            {
                return XRestful.Unavailable.DeleteAsync(relativeUrl, asyncOptions);
            }

            [Trace]
            public Task<HttpResponseMessage> GetAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
            {
                return XRestful.Unavailable.GetAsync(relativeUrl, asyncOptions);
            }

            [Trace]
            public Task<HttpResponseMessage> PostAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
            {
                return XRestful.Unavailable.PostAsync(relativeUrl, contentFunction, asyncOptions);
            }

            [Trace]
            public Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
            {
                return XRestful.Unavailable.PutAsync(relativeUrl, asyncOptions);
            }

            [Trace]
            public Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
            {
                return XRestful.Unavailable.PutAsync(relativeUrl, contentFunction, asyncOptions);
            }

            /// <summary>
            /// Clones, fills From and seals in the same way as QueryAsync. Delivery happens
            /// synchronously through OnNext, so the other endpoint's observers have already run by
            /// the time the completed task is returned.
            /// </summary>
            [Trace]
            public Task SendAsync([NotNull] XStanza stanza, AsyncOptions asyncOptions)
            {
                var clonedStanza = stanza.DeepClone();
                if (clonedStanza.From == null)
                {
                    clonedStanza.From = _from;
                }

                clonedStanza.Seal();

                _channel.NotifyObservers(this, clonedStanza);

                return Task.CompletedTask;
            }
        }
    }
}
