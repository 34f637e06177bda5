using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user account signup information.
	/// </summary>
	public class XSafeZoneUserSignUpInfo : XFragment<XSafeZoneUserSignUpInfo>
	{
		/// <summary>
		/// Casts a raw element to the sign-up info message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSignUpInfo(XElement value)
			=> Cast(value);

		/// <summary>
		/// The implicit conversion passes null through, so converting a null message yields a null
		/// form instead of throwing.
		/// </summary>
		public static implicit operator XDataForm(XSafeZoneUserSignUpInfo value)
			=> value?.DataForm;


		/// <summary>
		/// Provides an XML qualified name for the request fragment.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signup-info");

		/// <summary>
		/// Gets or sets the SafeZone the client may sign-up for an account on or null.
		/// </summary>
		public XServerId SafeZoneId
		{
			get { return this.Get<XServerId>(SafeZoneIdName); }
			set { this.Set(SafeZoneIdName, value); }
		}

		/// <summary>
		/// Gets or sets whether the user is/may become an alliance guest.
		/// </summary>
		public bool IsAlliance
		{
			// A false value is written as null, which removes the element; absent and false both
			// read back as false, so only true ever appears on the wire.
			get { return Get<bool?>(IsAllianceName) ?? false; }
			set { Set(IsAllianceName, value ? true : (bool?)null); }
		}

		/// <summary>
		/// Gets the name of the organization associated with the email address.
		/// </summary>
		public string OrganizationName
		{
			get { return Get<string>(OrganizationNameName); }
			set { Set(OrganizationNameName, value); }
		}

		/// <summary>
		/// Gets the name of the email address domain.
		/// </summary>
		public DomainName DomainName
		{
			get { return Get<DomainName>(DomainNameName); }
			set { Set(DomainNameName, value); }
		}

		/// <summary>
		/// Gets or sets the email address being used for the query.
		/// </summary>
		public EmailAddress EmailAddress
		{
			get { return this.Get<EmailAddress>(EmailAddressName); }
			set { this.Set(EmailAddressName, value); }
		}

		/// <summary>
		/// Gets/sets whether the the signup process allows for persistent account.  When true the user must choose a password and
		/// is not allowed to register another email address with the same domain.
		/// </summary>
		public bool? IsPasswordRequired
		{
			get { return this.Get<bool?>(IsPasswordRequiredName); }
			set { this.Set(IsPasswordRequiredName, value); }
		}

		/// <summary>
		/// Gets/sets whether the the signup process requires the account to have a phone number and a method to verify the
		/// ownership of that number, e.g. a credit card number.
		/// </summary>
		public bool IsMobilePhoneConditionsRequired
		{
			// This uses the same true-or-absent encoding as IsAlliance.
			get { return Get<bool?>(IsMobilePhoneConditionsRequiredName) ?? false; }
			set { Set(IsMobilePhoneConditionsRequiredName, value ? true : (bool?)null); }
		}

		/// <summary>
		/// Gets/sets the status of the account for the email address being queried of the SafeZone to which the sign-up request
		/// is targeted.
		/// </summary>
		public string Status
		{
			get { return Get<string>(StatusName); }
			set { Set(StatusName, value); }
		}

		/// <summary>
		/// Gets whether the specified email address is a pre-registered account.
		/// </summary>
		public bool IsPre => Status == XSafeZoneUserStatuses.Pre;

		/// <summary>
		/// Gets whether the specified email address is a pending account.
		/// </summary>
		public bool IsPending => Status == XSafeZoneUserStatuses.Pending;

		/// <summary>
		/// Gets/sets the SafeZone external (SAML) login URL, IFF the target of the sign up request supports SAML logins.
		/// </summary>
		public Uri SamlUrl
		{
			get { return (Uri)this.Get<XUri>(SamlUrlName); }
			set { this.Set(SamlUrlName, value); }
		}

		/// <summary>
		/// Gets/sets a URL that may be referenced (and thus downloaded) to obtain the EULA as an PDF file.
		/// </summary>
		public Uri EulaUrl
		{
			get { return (Uri)this.Get<XUri>(EulaUrlName); }
			set { this.Set(EulaUrlName, value); }
		}

		/// <summary>
		/// Gets or sets the result of the SAML authentication necessary for making a SAML-enabled SafeZone account sign up.
		/// This element is only used when hosting a SAML-enabled SafeZone account signup was requested and only includes a
		/// truncated/expurgated/elided form of the full SAML response since the full element cannot be inserted into an XML
		/// message DOM; contains a base64 encoded version of same.
		/// </summary>
		public string SamlToken
		{
			// Unlike the other values, the token is stored as a namespaced child element through
			// GetElem and SetElem, which lets it carry a long base64 payload.
			get { return this.GetElem<string>(SamlTokenName); }
			set { this.SetElem(SamlTokenName, value); }
		}

		/// <summary>
		/// Gets or sets the SafeZone that has requested the information regarding a possible sign-up.
		/// </summary>
		public XServerId RequestingApplicationId
		{
			get { return this.Get<XServerId>(RequestingApplicationIdName); }
			set { this.Set(RequestingApplicationIdName, value); }
		}

		/// <summary>
		/// Gets/sets the data form response to the sign-up operation.
		/// </summary>
		public XDataForm DataForm
		{
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}

		[JsonProperty("x.fields")]
		public new XSafeZoneUserFormFields Fields
		{
			// Fields is the message itself viewed as form fields, presumably through a conversion
			// defined on XSafeZoneUserFormFields; the setter stores it back as the data form.
			get { return (XSafeZoneUserFormFields)(XFragment)this; }
			set { Set<XDataForm>(value); }
		}

		static readonly XName      SafeZoneIdName                      = "safezone";
		static readonly XName      IsAllianceName                      = "alliance";
		static readonly XName      OrganizationNameName                = "organization";
		static readonly XName      DomainNameName                      = "domain";
		static readonly XName      EmailAddressName                    = "email";
		static readonly XName      IsPasswordRequiredName              = "password-required";
		static readonly XName      IsMobilePhoneConditionsRequiredName = "mobile-phone-conditions-required";
		static readonly XName      StatusName                          = "status";
		static readonly XName      SamlUrlName                         = "saml-url";
		static readonly XName      EulaUrlName                         = "eula-url";
		/// <summary>
		/// Only the token name is namespace-qualified, because it is a child element and not one of
		/// the unqualified names above.
		/// </summary>
		static readonly XName      SamlTokenName = XSafeZoneUserNames.Namespace.GetName("saml-token");
		static readonly XName RequestingApplicationIdName = "requesting-application";

		/// <summary>
		/// ElementOrder is read only implicitly; it puts the SAML token before the data form, so a
		/// new child element must be added to this list as well.
		/// </summary>
		[UsedImplicitly]
		static readonly XName[] ElementOrder = new[]
		{
			SamlTokenName,
			XDataForm.XName,
		};
	}
}
