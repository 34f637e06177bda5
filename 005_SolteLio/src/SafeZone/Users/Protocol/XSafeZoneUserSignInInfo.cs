using System;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user account sign up by utilizing a SafeZone.
	/// </summary>
	public class XSafeZoneUserSignInInfo : XFragment<XSafeZoneUserSignInInfo>
	{
		/// <summary>
		/// Casts a raw element to the sign-in info message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSignInInfo(XElement value)
			=> Cast(value);


		/// <summary>
		/// Provides an XML qualified name for the request fragment.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signin-info");

		/// <summary>
		/// Gets/sets the email address provided to the signin-info operation.  Set by the request but is never source provided.
		/// </summary>
		public EmailAddress EmailAddress
		{
			get { return this.Get<EmailAddress>(EmailAddressName); }
			set { this.Set(EmailAddressName, value); }
		}

		/// <summary>
		/// Gets/sets the host to which to redirect/connect for the primary operation, sign up (for SafeZone that did not
		/// directly host the sign-up operation).  Only set by the server if the server sending the response is not the server
		/// that will handle the subsequent signup request.
		/// </summary>
		public XServerId HostId
		{
			// HostId is left null when the responding server is the one that will handle the
			// sign-up, so null here means "stay on this server".
			get { return this.Get<XServerId>(HostIdName); }
			set { this.Set(HostIdName, value); }
		}

		/// <summary>
		/// Gets/sets whether the email address was found.  Set when this message is sent in a reply.
		/// </summary>
		public bool? Exists
		{
			// Exists, IsMe and IsPreRegistered are nullable because a request leaves them unset;
			// only a reply fills them in.
			get { return this.Get<bool?>(ExistsName); }
			set { this.Set(ExistsName, value); }
		}

		/// <summary>
		/// Gets/sets whether the email address found (IFF Exists equals true) is a SafeZone owned account.  Set when this
		/// message is sent in a reply.
		/// </summary>
		public bool? IsMe
		{
			get { return this.Get<bool?>(IsMeName); }
			set { this.Set(IsMeName, value); }
		}

		/// <summary>
		/// Gets/sets whether the email address found (IFF Exists equals true) is a SafeZone owned account in the pre-registered
		/// status as opposed to the registered status.  Set when this message is sent in a reply.
		/// </summary>
		public bool? IsPreRegistered
		{
			get { return this.Get<bool?>(IsPreRegisteredName); }
			set { this.Set(IsPreRegisteredName, value); }
		}

		/// <summary>
		/// Gets/sets whether the email address found (IFF Exists equals false) refers to a SafeZone that supports SAML.  This
		/// message is sent first to the server that receives the sign-up attempt.  If that server does not have the email
		/// address and argues that the domain does not belong to it then it queries other SafeZones to find who might host the
		/// email address if any.  If only one SafeZone is found to support the email address then the server will generate a
		/// result that includes an indicator that the host does support SAML along with a URL suitable for redirecting to the
		/// host.  The client is then responsible for creating the request that will be responded to by the host.  This
		/// indicator, if found, is the ID of the SAML provider.  If no indicator is found then the results are ambiguous and the
		/// user must explicitly (and manually) login to the appropriate SafeZone, if known.  We already support "second
		/// attempt" redirection based upon a SAML failed login.
		/// </summary>
		public string SamlProviderId
		{
			get { return this.Get<string>(SamlProviderIdName); }
			set { this.Set(SamlProviderIdName, value); }
		}

		/// <summary>
		/// Gets/sets the SAML provider name so that the client can display it to advise the user to where the login page
		/// redirect is being sent.  Note that this name is provider static; it is not the user's name with the SAML provider.
		/// </summary>
		public string SamlProviderName
		{
			get { return this.Get<string>(SamlProviderNameName); }
			set { this.Set(SamlProviderNameName, value); }
		}

		/// <summary>
		/// Gets/sets the URI packaged up for the client receiving a user is associated with a SAML supporting SafeZone.  Note
		/// that this URI is that of the SAML entry point, not a subsequent redirect; XSafeZoneUserSignIn will be responsible
		/// for redirection.
		/// </summary>
		public Uri SamlUrl
		{
			// The value is stored as XUri and cast back to Uri; when the element is absent this
			// yields null, and IsSaml and IsPassword depend on that.
			get { return (Uri)this.Get<XUri>(SamlUrlName); }
			set { this.Set(SamlUrlName, value); }
		}



		/// <summary>
		/// Gets whether the user has a SAML provider.  The actual provider can be determined from SamlProviderId.
		/// </summary>
		public bool IsSaml => SamlUrl != null;

		/// <summary>
		/// Gets whether the user does not have a SAML provider.
		/// </summary>
		public bool IsPassword => SamlUrl == null;

		static readonly XName EmailAddressName            = "email";
		static readonly XName HostIdName                  = "host";
		static readonly XName ExistsName                  = "exists";
		static readonly XName IsMeName                    = "me";
		/// <summary>
		/// The name "pre" is used for a boolean flag here, while "pre" is also a status string
		/// elsewhere; the two belong to different messages.
		/// </summary>
		static readonly XName IsPreRegisteredName         = "pre";
		static readonly XName SamlProviderIdName          = "idp";
		static readonly XName SamlProviderNameName        = "idp-name";
		static readonly XName SamlUrlName                 = "saml-url";
	}
}
