/*
 * Builder extensions that create SAML fragments and wrap them in get or set XQuery requests. Each
 * request overload either takes a ready fragment or first calls the matching fragment builder,
 * then passes the fragment, with to and from, to XQuery's GetRequest or SetRequest. The fragment
 * builders only fill fields and do not call ArgumentValidate.
 */
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Net;

namespace SolteLio.Messaging.Modules.Saml.Service
{
	public static class XBuilderExtensions
	{
		/// <summary>
		/// Fills only ServiceId and Id; addressing is added by the request overloads.
		/// </summary>
		public static XSamlDeleteIdentityProvider Delete(this XBuilder<XSamlDeleteIdentityProvider> builder, XServerId serviceId,
		                                                 string id,
		                                                 XId to = null, XId from = null)
		{
			return new XSamlDeleteIdentityProvider
			{
				ServiceId = serviceId,
				Id = id
			};
		}

		/// <summary>
		/// A deletion is sent as a set request that carries the delete-idp fragment.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSamlDeleteIdentityProvider> builder,
		                                   XServerId serviceId,
		                                   string id,
		                                   XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(builder.Delete(serviceId, id), to, from);
		}

		public static XQuery DeleteRequest(this XBuilder<XSamlDeleteIdentityProvider> builder,
		                                   XSamlDeleteIdentityProvider idp,
		                                   XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(idp, to, from);
		}

		/// <summary>
		/// Carries only DomainName, with ServiceId and ProviderId left unset.
		/// </summary>
		public static XSamlDomain Delete(this XBuilder<XSamlDomain> builder, DomainName domainName,
		                                 XId to = null, XId from = null)
		{
			return new XSamlDomain
			{
				DomainName = domainName
			};
		}

		/// <summary>
		/// Like SetRequest, this sends an XSamlDomain through SetRequest, so a delete and an update
		/// differ only in which fields the fragment carries.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSamlDomain> builder, DomainName domainName,
		                                 XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(builder.Delete(domainName), to, from);
		}

		public static XQuery SetRequest(this XBuilder<XSamlDomain> builder, XSamlDomain domain,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(domain, to, from);
		}

		/// <summary>
		/// Sends the caller's XSamlDomains fragment as given; whatever it holds, such as ServiceId,
		/// becomes the query.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSamlDomains> builder, XSamlDomains domains,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(domains, to, from);
		}

		/// <summary>
		/// Sets only ServiceId and Id for a lookup, so the element has no descriptor text.
		/// </summary>
		public static XSamlEntityDescriptor Get(this XBuilder<XSamlEntityDescriptor> builder,
		                                        XServerId serviceId,
		                                        string providerId)
		{
			return new XSamlEntityDescriptor
			{
				ServiceId = serviceId,
				Id = providerId
			};
		}

		public static XQuery GetRequest(this XBuilder<XSamlEntityDescriptor> builder, XSamlEntityDescriptor descriptor,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(descriptor, to, from);
		}

		public static XQuery GetRequest(this XBuilder<XSamlEntityDescriptor> builder, XServerId serviceId,
		                                string providerId,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(builder.Get(serviceId, providerId), to, from);
		}

		/// <summary>
		/// A null descriptor passes through the EntityDescriptor setter, which clears the text
		/// instead of assigning it.
		/// </summary>
		public static XSamlEntityDescriptor Set(this XBuilder<XSamlEntityDescriptor> builder,
		                                        XServerId serviceId,
		                                        string providerId,
		                                        string descriptor, string idAttribute,
		                                        string emailAttribute)
		{
			return new XSamlEntityDescriptor
			{
				ServiceId = serviceId,
				Id = providerId,
				EntityDescriptor = descriptor,
				IdAttribute = idAttribute,
				EmailAttribute = emailAttribute
			};
		}

		public static XQuery SetRequest(this XBuilder<XSamlEntityDescriptor> builder,
		                                XSamlEntityDescriptor descriptor, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(descriptor, to, from);
		}

		/// <summary>
		/// Builds the fragment with Set on the same builder, then sends it as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSamlEntityDescriptor> builder,
		                                XServerId serviceId,
		                                string providerId,
		                                string descriptor, string idAttribute, string emailAttribute,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(builder.Set(serviceId, providerId, descriptor, idAttribute, emailAttribute),
			                                          to, from);
		}

		public static XQuery GetRequest(this XBuilder<XSamlEntityDescriptors> builder,
		                                XSamlEntityDescriptors descriptors, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(descriptors, to, from);
		}

		/// <summary>
		/// A link carries SourceId, TargetId and Id; Remove and Get leave SourceId unset, and
		/// Remove also sets Remove to true, so one fragment type serves linking, unlinking and
		/// lookup.
		/// </summary>
		public static XSamlIdentityProviderLink Set(this XBuilder<XSamlIdentityProviderLink> builder,
		                                            XServerId sourceId, XServerId targetId,
		                                            string providerId,
		                                            XId to = null, XId from = null)
		{
			return new XSamlIdentityProviderLink
			{
				SourceId = sourceId,
				TargetId = targetId,
				Id = providerId
			};
		}

		public static XSamlIdentityProviderLink Remove(this XBuilder<XSamlIdentityProviderLink> builder,
		                                               XServerId targetId,
		                                               string providerId,
		                                               XId to = null, XId from = null)
		{
			return new XSamlIdentityProviderLink
			{
				TargetId = targetId,
				Id = providerId,
				Remove = true
			};
		}

		public static XSamlIdentityProviderLink Get(this XBuilder<XSamlIdentityProviderLink> builder,
		                                            XServerId targetId,
		                                            string providerId,
		                                            XId to = null, XId from = null)
		{
			return new XSamlIdentityProviderLink
			{
				TargetId = targetId,
				Id = providerId
			};
		}

		/// <summary>
		/// Builds the lookup through Get (TargetId and Id only) and sends it as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSamlIdentityProviderLink> builder,
		                                XServerId targetId, string providerId,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(builder.Get(targetId, providerId), to, from);
		}

		/// <summary>
		/// Sets only ServiceId and Id; DataForm stays unset, so ArgumentValidate would reject this
		/// fragment if it were run on it.
		/// </summary>
		public static XSamlIdentityProvider Get(this XBuilder<XSamlIdentityProvider> builder,
		                                        XServerId serviceId,
		                                        string providerId,
		                                        XId to = null, XId from = null)
		{
			return new XSamlIdentityProvider
			{
				ServiceId = serviceId,
				Id = providerId
			};
		}

		public static XQuery GetRequest(this XBuilder<XSamlIdentityProvider> builder,
		                                XServerId serviceId, string providerId,
		                                XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(builder.Get(serviceId, providerId), to, from);
		}

		/// <summary>
		/// Sends the caller's complete provider, data form included, as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSamlIdentityProvider> builder,
		                                XSamlIdentityProvider idp, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(idp, to, from);
		}

		/// <summary>
		/// Sends the caller's XSamlIdentityProviders fragment unchanged as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSamlIdentityProviders> builder,
		                                XSamlIdentityProviders idps, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(idps, to, from);
		}
	}
}
