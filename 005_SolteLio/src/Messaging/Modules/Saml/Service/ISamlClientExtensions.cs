/*
 * Extension methods that give ISamlClient shorter calls. Each one builds a request object from
 * plain arguments through the static Build helper on the matching SAML type. It then passes that
 * request and the caller's AsyncOptions to one client method and returns that call's task
 * unchanged. Deletions and removals are sent through the client's set methods, as requests built
 * for that purpose.
 */
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Saml.Service
{
    public static class ISamlClientExtensions
    {
        /// <summary>
        /// The PostSharp contract attributes check the arguments on entry, so a null client or
        /// server id, or an empty provider id, fails before any request is built.
        /// </summary>
        public static Task<XSamlEntityDescriptor> GetEntityDescriptorAsync([NotNull] this ISamlClient client, [NotNull] XServerId serviceId, [NotEmpty] string providerId, AsyncOptions asyncOptions)
        {
            return client.GetEntityDescriptorAsync(XSamlEntityDescriptor.Build.Get(serviceId, providerId), asyncOptions);
        }

        /// <summary>
        /// Sends null for both the id and email attributes; the overload below lets the caller
        /// supply them.
        /// </summary>
        public static Task SetEntityDescriptorAsync([NotNull] this ISamlClient client, [NotNull] XServerId serviceId, [NotEmpty] string providerId, [NotEmpty] string descriptor, AsyncOptions asyncOptions)
        {
            return client.SetEntityDescriptorAsync(XSamlEntityDescriptor.Build.Set(serviceId, providerId, descriptor, null, null), asyncOptions);
        }

        public static Task SetEntityDescriptorAsync([NotNull] this ISamlClient client, [NotNull] XServerId serviceId, [NotEmpty] string providerId, [NotEmpty] string descriptor, string idAttribute, string emailAttribute, AsyncOptions asyncOptions)
        {
            return client.SetEntityDescriptorAsync(XSamlEntityDescriptor.Build.Set(serviceId, providerId, descriptor, idAttribute: idAttribute, emailAttribute: emailAttribute), asyncOptions);
        }

        /// <summary>
        /// There is no separate delete call here: the deletion is a SetDomainAsync request built by
        /// Delete.
        /// </summary>
        public static Task DeleteDomainAsync([NotNull] this ISamlClient client, [NotNull] DomainName domainName, AsyncOptions asyncOptions)
        {
            return client.SetDomainAsync(XSamlDomain.Build.Delete(domainName), asyncOptions);
        }

        public static Task<XSamlIdentityProviderLink> GetIdentityProviderLinkAsync([NotNull] this ISamlClient client, [NotNull] XServerId targetId, [NotNull] string providerId, AsyncOptions asyncOptions)
        {
            return client.GetIdentityProviderLinkAsync(XSamlIdentityProviderLink.Build.Get(targetId, providerId), asyncOptions);
        }

        public static Task SetIdentityProviderLinkAsync([NotNull] this ISamlClient client, [NotNull] XServerId sourceId, [NotNull] XServerId targetId, [NotNull] string providerId, AsyncOptions asyncOptions)
        {
            return client.SetIdentityProviderLinkAsync(XSamlIdentityProviderLink.Build.Set(sourceId, targetId, providerId), asyncOptions);
        }

        /// <summary>
        /// Removal reuses SetIdentityProviderLinkAsync; unlike Set, the Remove request takes no
        /// source server id.
        /// </summary>
        public static Task RemoveIdentityProviderLinkAsync([NotNull] this ISamlClient client, [NotNull] XServerId targetId, [NotNull] string providerId, AsyncOptions asyncOptions)
        {
            return client.SetIdentityProviderLinkAsync(XSamlIdentityProviderLink.Build.Remove(targetId, providerId), asyncOptions);
        }
    }
}
