using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Messaging.Storage;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Saml.Service
{
    /// <summary>
    /// Client for interacting with the SAML security service allowing the management of identity providers and domains for SAML partnerships between a service provider (SP) and the identity provider (IDP).
    /// </summary>
    public interface ISamlClient : IFaultable
    {
        /// <summary>
        /// Gets the observable property from where the channel state can be observed.
        /// </summary>
        XChannelState ChannelState { get; }

        /// <summary>
        /// Completes a request to delete an identity provider.
        /// </summary>
        /// <param name="request"><see cref="XSamlDeleteIdentityProvider"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task DeleteIdentityProviderAsync([NotNull]XSamlDeleteIdentityProvider request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about a domain.
        /// </summary>
        /// <param name="request"><see cref="XSamlDomain"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlDomain"/> containing the response.</returns>
        Task<XSamlDomain> GetDomainAsync([NotNull]XSamlDomain request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about multiple domains.
        /// </summary>
        /// <param name="request"><see cref="XSamlDomains"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlDomains"/> containing the response.</returns>
        Task<XSamlDomains> GetDomainsAsync([NotNull]XSamlDomains request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about an entity descriptor.
        /// </summary>
        /// <param name="request"><see cref="XSamlEntityDescriptor"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlEntityDescriptor"/> containing the response.</returns>
        Task<XSamlEntityDescriptor> GetEntityDescriptorAsync([NotNull]XSamlEntityDescriptor request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about multiple entity descriptors.
        /// </summary>
        /// <param name="request"><see cref="XSamlEntityDescriptors"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlEntityDescriptors"/> containing the response.</returns>
        Task<XSamlEntityDescriptors> GetEntityDescriptorsAsync([NotNull]XSamlEntityDescriptors request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about an identity provider.
        /// </summary>
        /// <param name="request"><see cref="XSamlIdentityProvider"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlIdentityProvider"/> containing the response.</returns>
        Task<XSamlIdentityProvider> GetIdentityProviderAsync([NotNull]XSamlIdentityProvider request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about multiple identity providers.
        /// </summary>
        /// <param name="request"><see cref="XSamlIdentityProviders"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlIdentityProviders"/> containing the response.</returns>
        Task<XSamlIdentityProviders> GetIdentityProvidersAsync([NotNull]XSamlIdentityProviders request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get information about an identity provider link.
        /// </summary>
        /// <param name="request"><see cref="XSamlIdentityProviderLink"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSamlIdentityProviderLink"/> containing the response.</returns>
        Task<XSamlIdentityProviderLink> GetIdentityProviderLinkAsync([NotNull]XSamlIdentityProviderLink request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to set a domain.
        /// </summary>
        /// <param name="request"><see cref="XSamlDomain"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task SetDomainAsync([NotNull]XSamlDomain request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to set an entity descriptor.
        /// </summary>
        /// <param name="request"><see cref="XSamlEntityDescriptor"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task SetEntityDescriptorAsync([NotNull]XSamlEntityDescriptor request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to set an identity provider.
        /// </summary>
        /// <param name="request"><see cref="XSamlIdentityProvider"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task SetIdentityProviderAsync([NotNull]XSamlIdentityProvider request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to set an identity provider link.
        /// </summary>
        /// <param name="request"><see cref="XSamlIdentityProviderLink"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task SetIdentityProviderLinkAsync([NotNull]XSamlIdentityProviderLink request, AsyncOptions asyncOptions);

        /// <summary>
        /// Subscribes to property changes of the <see cref="ChannelState"/> property.
        /// </summary>
        /// <param name="action">Method to execute when the property is changed.</param>
        IDisposable SubscribeChannelState([NotNull]Action<XChannelState> action);
    }
}
