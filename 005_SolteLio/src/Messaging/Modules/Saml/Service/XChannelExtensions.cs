/*
 * Turns a raw queryable or an existing channel into an ISamlClient. Each SAML operation wraps its
 * request in an XQuery fragment, built as a get or set request addressed by the request's
 * ServiceId (TargetId for provider links), and sends it through the one wrapped channel. Get
 * operations cast the reply's RequestOrResponse back to the request's own type, while set and
 * delete operations only expose completion. Fault and state members forward straight to the same
 * channel, so callers watch a single connection whatever operation they use.
 */
using System.Diagnostics;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Saml.Service
{
    /// <summary>
    /// XChannel extensions.
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    public static class XChannelExtensions
    {
        /// <summary>
        /// Create an ISamlClient to asynchronously process SAML requests.
        /// </summary>
        /// <param name="queryable">Minimal raw communication.</param>
        /// <returns>An instance of ISamlClient.</returns>
        [IgnoreAutoChecks, DebuggerStepThrough]
        public static ISamlClient AsSamlClient([NotNull] this IXQueryable queryable) =>
            new ChannelClient(new XChannel(queryable ?? throw new ArgumentNullException(nameof(queryable))));

        /// <summary>
        /// Create an ISamlClient to asynchronously process SAML requests.
        /// </summary>
        /// <param name="channel">Asynchronous communication.</param>
        /// <returns>An instance of ISamlClient.</returns>
        [IgnoreAutoChecks, DebuggerStepThrough]
        public static ISamlClient AsSamlClient([NotNull] this IXChannel channel) =>
            new ChannelClient(channel ?? throw new ArgumentNullException(nameof(channel)));

        /// <summary>
        /// Communication client for SAML metadata service.
        /// </summary>
        /// <threadsafety static="true" instance="true"/>
        [XTrace("SolteLio.Messaging.Modules.Saml.Service.XChannelExtensions.ChannelClient")]
        private class ChannelClient : ISamlClient, IFaultable
        {
            #region Private Fields

            /// <summary>
            /// Set once in the constructor and shared by every query, fault and state member, so
            /// all of them see the same connection.
            /// </summary>
            private readonly IXChannel _channel;

            #endregion

            #region Construction

            /// <summary>
            /// Takes no null check of its own; both factory methods reject null before calling it.
            /// </summary>
            public ChannelClient(IXChannel channel) => _channel = channel;

            #endregion

            #region Implementation of IFaultable

            /// <summary>
            /// Registers the handler on the channel itself, so a fault raised by any query sent
            /// through this client reaches it.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action) => _channel.OnFaulted(action);

            /// <summary>
            /// Reads the channel's flag on every call, so it reflects the current channel rather
            /// than a copy taken at construction.
            /// </summary>
            public bool IsFaulted => _channel.IsFaulted;

            #endregion

            #region Implementation of ISamlService

            /// <summary>
            /// The delete request is sent through SetRequest like the set methods, and the returned
            /// task carries no payload.
            /// </summary>
            public Task DeleteIdentityProviderAsync([NotNull] XSamlDeleteIdentityProvider request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions);

            /// <summary>
            /// The null check runs before request.ServiceId is read, because arguments are
            /// evaluated left to right, so a null request gives ArgumentNullException rather than
            /// NullReferenceException. The reply's RequestOrResponse must be an XSamlDomain, or the
            /// cast throws.
            /// </summary>
            public Task<XSamlDomain> GetDomainAsync([NotNull] XSamlDomain request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlDomain)x.RequestOrResponse);

            /// <summary>
            /// Same get pattern with XSamlDomains: the request object also serves as the expected
            /// reply type for the cast.
            /// </summary>
            public Task<XSamlDomains> GetDomainsAsync([NotNull] XSamlDomains request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlDomains)x.RequestOrResponse);

            /// <summary>
            /// Same get pattern, addressed by ServiceId, with the reply cast to
            /// XSamlEntityDescriptor.
            /// </summary>
            public Task<XSamlEntityDescriptor> GetEntityDescriptorAsync([NotNull] XSamlEntityDescriptor request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlEntityDescriptor)x.RequestOrResponse);

            /// <summary>
            /// Same get pattern, with the reply cast to XSamlEntityDescriptors.
            /// </summary>
            public Task<XSamlEntityDescriptors> GetEntityDescriptorsAsync([NotNull] XSamlEntityDescriptors request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlEntityDescriptors)x.RequestOrResponse);

            /// <summary>
            /// Same get pattern, with the reply cast to XSamlIdentityProvider.
            /// </summary>
            public Task<XSamlIdentityProvider> GetIdentityProviderAsync([NotNull] XSamlIdentityProvider request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlIdentityProvider)x.RequestOrResponse);

            /// <summary>
            /// Same get pattern, with the reply cast to XSamlIdentityProviders.
            /// </summary>
            public Task<XSamlIdentityProviders> GetIdentityProvidersAsync([NotNull] XSamlIdentityProviders request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions).ToResult(x => (XSamlIdentityProviders)x.RequestOrResponse);

            /// <summary>
            /// Unlike the other gets, the query is addressed by the request's TargetId, not
            /// ServiceId.
            /// </summary>
            public Task<XSamlIdentityProviderLink> GetIdentityProviderLinkAsync([NotNull] XSamlIdentityProviderLink request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.TargetId), asyncOptions).ToResult(x => (XSamlIdentityProviderLink)x.RequestOrResponse);

            /// <summary>
            /// Set methods return the query task directly; any reply content is discarded, and
            /// completion only means the query finished.
            /// </summary>
            public Task SetDomainAsync([NotNull] XSamlDomain request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions);

            /// <summary>
            /// Same set pattern, addressed by ServiceId.
            /// </summary>
            public Task SetEntityDescriptorAsync([NotNull] XSamlEntityDescriptor request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions);

            /// <summary>
            /// Same set pattern, addressed by ServiceId.
            /// </summary>
            public Task SetIdentityProviderAsync([NotNull] XSamlIdentityProvider request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.ServiceId), asyncOptions);

            /// <summary>
            /// Addressed by TargetId, matching GetIdentityProviderLinkAsync.
            /// </summary>
            public Task SetIdentityProviderLinkAsync([NotNull] XSamlIdentityProviderLink request, AsyncOptions asyncOptions) =>
                _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request ?? throw new ArgumentNullException(nameof(request)), request.TargetId), asyncOptions);

            #endregion

            #region Implementation of ISamlChannelState

            /// <summary>
            /// The returned IDisposable comes from the channel's StateChanged subscription;
            /// disposing it is the way to stop receiving state changes.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action) =>
                _channel.StateChanged.Subscribe(action ?? throw new ArgumentNullException(nameof(action)));

            /// <summary>
            /// Reads the wrapped channel's current state on each access.
            /// </summary>
            public XChannelState ChannelState => _channel.State;

            #endregion
        }
    }
}
