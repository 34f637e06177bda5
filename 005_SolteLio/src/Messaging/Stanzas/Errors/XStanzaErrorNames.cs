using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// Defines all of the named matches available.
	/// </summary>
	public static class XStanzaErrorNames
	{
		/// <summary>
		/// The operation was aborted.
		/// </summary>
		public static readonly XName Aborted = XStanzaNames.ErrorNamespace.GetName("aborted");

		/// <summary>
		/// The sender has sent XML that is malformed or that cannot be processed.
		/// </summary>
		public static readonly XName BadRequest = XStanzaNames.ErrorNamespace.GetName("bad-request");

		/// <summary>
		/// Access cannot be granted because an existing resource or session exists with the same name or address.    
		/// </summary>
		public static readonly XName Conflict = XStanzaNames.ErrorNamespace.GetName("conflict");

		/// <summary>
		/// The feature requested is not implemented by the recipient or server and therefore cannot be processed. 
		/// </summary>
		public static readonly XName FeatureNotImplemented = XStanzaNames.ErrorNamespace.GetName("feature-not-implemented");

		/// <summary>
		/// The requesting entity does not possess the necessary permissions to perform an action that only certain authorized roles or individuals are allowed to complete. 
		/// </summary>
		public static readonly XName Forbidden = XStanzaNames.ErrorNamespace.GetName("forbidden");

		/// <summary>
		/// The recipient or server is no longer available at the address specified; the error stanza MAY contain a new address in the XML character data of the &lt;gone/&gt; element.    
		/// </summary>
		public static readonly XName Gone = XStanzaNames.ErrorNamespace.GetName("gone");

		/// <summary>
		/// The sending entity has provided (e.g., during resource binding) or communicated (e.g., in the 'to' address of a stanza) an XMPP address or aspect thereof that violates the rules defined in Addressing Scheme.
		/// </summary>
		public static readonly XName IdMalformed = XStanzaNames.ErrorNamespace.GetName("jid-malformed");

		/// <summary>
		/// The server has experienced a misconfiguration or an otherwise undefined condition that prevents it from fulfilling the request.
		/// </summary>
		public static readonly XName InternalServerError = XStanzaNames.ErrorNamespace.GetName("internal-server-error");

		/// <summary>
		/// The addressed JID or item requested cannot be found.    
		/// </summary>
		public static readonly XName ItemNotFound = XStanzaNames.ErrorNamespace.GetName("item-not-found");

		/// <summary>
		/// The recipient or server understands the request but is refusing to process it because it does not meet criteria defined by the recipient or server (e.g., a local policy regarding acceptable words in messages).   
		/// </summary>
		public static readonly XName NotAcceptable = XStanzaNames.ErrorNamespace.GetName("not-acceptable");

		/// <summary>
		/// The recipient or server does not allow any entity to perform the action.
		/// </summary>
		public static readonly XName NotAllowed = XStanzaNames.ErrorNamespace.GetName("not-allowed");

		/// <summary>
		/// The requesting entity needs to provide credentials before the request can be processed.
		/// </summary>
		public static readonly XName NotAuthorized = XStanzaNames.ErrorNamespace.GetName("not-authorized");

		/// <summary>
		/// The feature represented in the XML stanza is no longer supported by the intended recipient or by the recipient's server. 
		/// </summary>
		public static readonly XName Obsolete = XStanzaNames.ErrorNamespace.GetName("obsolete");

		/// <summary>
		/// The recipient or server is refusing to provide service to the sender because the sender has violated some defined policy. 
		/// </summary>
		public static readonly XName PolicyViolation = XStanzaNames.ErrorNamespace.GetName("policy-violation");

		/// <summary>
		/// A recipient is unavailable.     
		/// </summary>
		public static readonly XName RecipientUnavailable = XStanzaNames.ErrorNamespace.GetName("recipient-unavailable");

		/// <summary>
		/// The recipient or server is redirecting requests for this information to another entity; the stanza MUST contain a &lt;uri/&gt; element in place of the &lt;text/&gt; element specifying the alternate JID or address.
		/// </summary>
		public static readonly XName Redirect = XStanzaNames.ErrorNamespace.GetName("redirect");

		/// <summary>
		/// The requesting entity needs to register prior to being allowed to send a stanza.
		/// </summary>
		public static readonly XName RegistrationRequired = XStanzaNames.ErrorNamespace.GetName("registration-required");

		/// <summary>
		/// A remote server or service specified as part or all of the JID of the intended recipient does not exist.  
		/// </summary>
		public static readonly XName RemoteServerNotFound = XStanzaNames.ErrorNamespace.GetName("remote-server-not-found");

		/// <summary>
		/// A remote server or service specified as part or all of the JID of the intended recipient could not be contacted within a reasonable amount of time. 
		/// </summary>
		public static readonly XName RemoteServerTimeout = XStanzaNames.ErrorNamespace.GetName("remote-server-timeout");

		/// <summary>
		/// The server or recipient is busy or lacks the system resources necessary to service the request. 
		/// </summary>
		public static readonly XName ResourceConstraint = XStanzaNames.ErrorNamespace.GetName("resource-constraint");

		/// <summary>
		/// The server or recipient does not currently provide the requested service.
		/// </summary>
		public static readonly XName ServiceUnavailable = XStanzaNames.ErrorNamespace.GetName("service-unavailable");

		/// <summary>
		/// The requesting entity needs to subscribe before it is allowed to send a stanza.
		/// </summary>
		public static readonly XName SubscriptionRequired = XStanzaNames.ErrorNamespace.GetName("subscription-required");

		/// <summary>
		/// The condition is undefined.     
		/// </summary>
		public static readonly XName Undefined = XStanzaNames.ErrorNamespace.GetName("undefined-condition");

		/// <summary>
		/// The recipient or server understood the request but was not expecting it at this time (e.g., the request was out of order). 
		/// </summary>
		public static readonly XName UnexpectedRequest = XStanzaNames.ErrorNamespace.GetName("unexpected-request");

		/// <summary>
		/// Gets all of the names for all error conditions. 
		/// </summary>
		public static IEnumerable<XName> All
		{
			// Builds a new array on every read, so callers can never alter a shared list. Aborted
			// and Obsolete are left out, so code that walks this list to recognise a condition
			// will not match those two. Undefined is included even though its errors are built
			// with a caller-chosen type. IdMalformed comes last rather than in alphabetical order;
			// nothing shown depends on the order, but keep each name listed once.
			get { return new[]
				{
					BadRequest, 
					Conflict, 
					FeatureNotImplemented, 
					Forbidden, 
					Gone, 
					InternalServerError, 
					ItemNotFound, 
					NotAcceptable, 
					NotAllowed, 
					NotAuthorized, 
					PolicyViolation, 
					RecipientUnavailable, 
					Redirect, 
					RegistrationRequired, 
					RemoteServerNotFound, 
					RemoteServerTimeout, 
					ResourceConstraint, 
					ServiceUnavailable, 
					SubscriptionRequired, 
					Undefined, 
					UnexpectedRequest, 
					IdMalformed, 
				}; }
		}
	}
}
