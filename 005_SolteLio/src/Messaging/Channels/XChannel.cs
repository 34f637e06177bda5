/*
 * Wraps one provider object as a complete channel. The constructor checks the provider once for
 * each capability interface and stores either the provider or a fallback in one readonly field per
 * capability. Every public member then forwards to the matching field, some after validating their
 * arguments. Callers therefore get one object that answers all the capability interfaces whatever
 * the provider supports. Because the fields never change, which capabilities are real is fixed
 * when the channel is built.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
    [Trace]
    public sealed class XChannel : IXChannel, IFaultable, IXChannelStateProvider, IXObservable, IXQueryable, IXSendable, IXRespondable, IXRestful, IDisposable
    {
        private readonly IXChannelStateProvider _channelStateProvider;
        private readonly IFaultable _faultable;
        private readonly IXObservable _observable;
        private readonly IXQueryable _queryable;
        private readonly IXRespondable _respondable;
        private readonly IXRestful _restful;
        private readonly IXSendable _sendable;

        /// <summary>
        /// One provider implementing several interfaces fills several fields, each seen through a
        /// different interface. For example, a provider implementing only IXSendable gets real
        /// sends, while state falls back to AlwaysOpen, which reports Open and a StateChanged
        /// stream that completes without values.
        /// </summary>
        public XChannel([NotNull] object provider)
        {
            provider.ValidateNotNull(nameof(provider));

            // The as-cast gives null when the provider lacks the interface, and ?? then
            // substitutes the fallback, so the forwarding members read these fields without null
            // checks.
            _observable = provider as IXObservable ?? XObservable.Null;
            _queryable = provider as IXQueryable ?? XQueryable.Unavailable;
            _sendable = provider as IXSendable ?? XSendable.Null;
            _respondable = provider as IXRespondable ?? XRespondable.Null;
            _restful = provider as IXRestful ?? XRestful.Unavailable;
            _faultable = provider as IFaultable ?? Faultable.Never;
            _channelStateProvider = provider as IXChannelStateProvider ?? XChannelStateProvider.AlwaysOpen;
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }

        /// <summary>
        /// The callback is checked here and then registered on the provider's IFaultable, or on
        /// Faultable.Never when the provider has none.
        /// </summary>
        public void OnFaulted([NotNull] Action<AggregateException> action)
        {
            action.ValidateNotNull(nameof(action));
            _faultable.OnFaulted(action);
        }

        public bool IsFaulted => _faultable.IsFaulted;

        public XChannelState State => _channelStateProvider.State;

        public IObservable<XChannelState> StateChanged => _channelStateProvider.StateChanged;

        public IObservable<XStanza> Stanzas => _observable.Stanzas;

        /// <summary>
        /// Only asyncOptions is validated here; queryResponse goes to the queryable as given, and
        /// SendAsync treats stanza the same way.
        /// </summary>
        public Task QueryAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
        {
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _queryable.QueryAsync(queryResponse, asyncOptions);
        }

        /// <summary>
        /// The responder is passed on unchecked, and the returned handle is whatever the
        /// respondable gives back.
        /// </summary>
        public IDisposable AddResponder(IXResponder responder) => _respondable.AddResponder(responder);

        public Task<HttpResponseMessage> DeleteAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            relativeUrl.ValidateNotNull(nameof(relativeUrl));
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _restful.DeleteAsync(relativeUrl, asyncOptions);
        }

        public Task<HttpResponseMessage> GetAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            relativeUrl.ValidateNotNull(nameof(relativeUrl));
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _restful.GetAsync(relativeUrl, asyncOptions);
        }

        /// <summary>
        /// The body arrives as a factory of Task&lt;HttpContent&gt; rather than as content, so the
        /// restful provider decides when the content is produced.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            relativeUrl.ValidateNotNull(nameof(relativeUrl));
            contentFunction.ValidateNotNull(nameof(contentFunction));
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _restful.PostAsync(relativeUrl, contentFunction, asyncOptions);
        }

        /// <summary>
        /// This overload sends no body; the next one takes a content factory as PostAsync does.
        /// </summary>
        public Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            relativeUrl.ValidateNotNull(nameof(relativeUrl));
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _restful.PutAsync(relativeUrl, asyncOptions);
        }

        public Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            relativeUrl.ValidateNotNull(nameof(relativeUrl));
            contentFunction.ValidateNotNull(nameof(contentFunction));
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _restful.PutAsync(relativeUrl, contentFunction, asyncOptions);
        }

        public Task SendAsync(XStanza stanza, AsyncOptions asyncOptions)
        {
            asyncOptions.ValidateNotNull(nameof(asyncOptions));
            return _sendable.SendAsync(stanza, asyncOptions);
        }
    }
}
