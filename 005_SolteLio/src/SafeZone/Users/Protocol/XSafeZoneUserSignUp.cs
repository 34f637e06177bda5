using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user account sign up by utilizing a SafeZone.
	/// </summary>
	public class XSafeZoneUserSignUp : XFragment<XSafeZoneUserSignUp>
	{
		/// <summary>
		/// Casts a raw element to the sign-up message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSignUp(XElement value)
			=> Cast(value);

		/// <summary>
		/// A null sign-up message converts to a null form.
		/// </summary>
		public static implicit operator XDataForm(XSafeZoneUserSignUp value)
			=> value?.DataForm;


		/// <summary>
		/// Provides an XML qualified name for the request fragment.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signup");

		/// <summary>
		/// Gets/sets the SafeZone that will be associated with the user.  If this is set then the SafeZone that will be signing
		/// up the user must match, i.e. a client cannot specify a SafeZone Id of null nor a value other than the gateway.
		/// </summary>
		public XServerId SafeZoneId
		{
			get { return this.Get<XServerId>(SafeZoneIdName); }
			set { this.Set(SafeZoneIdName, value); }
		}

		/// <summary>
		/// Gets/sets the ndmc user Id.  This is always null on request but it must be present in the response.
		/// </summary>
		public XAccountId UserId
		{
			get { return this.Get<XAccountId>(UserIdName); }
			set { this.Set(UserIdName, value); }
		}

		/// <summary>
		/// Gets/sets the email address provided to the sign-up operation.
		/// </summary>
		public EmailAddress EmailAddress
		{
			get { return this.Get<EmailAddress>(EmailAddressName); }
			set { this.Set(EmailAddressName, value); }
		}

		/// <summary>
		/// Gets/sets the EULA presented by the SafeZone to which the sign up was targeted that was accepted.
		/// </summary>
		public Uri AcceptedEula
		{
			// Stored as XUri, so an absent element yields a null Uri, which means no EULA
			// acceptance was recorded.
			get { return (Uri)this.Get<XUri>(AcceptedEulaName); }
			set { this.Set(AcceptedEulaName, value); }
		}

		/// <summary>
		/// Gets or sets the result of the SAML authentication necessary for making a SAML-enabled SafeZone account sign up.
		/// This element is only used when hosting a SAML-enabled SafeZone account signup was requested and only includes a
		/// truncated/expurgated/elided form of the full SAML response since the full element cannot be inserted into an XML
		/// message DOM; contains a base64 encoded version of same.
		/// </summary>
		public string SamlToken
		{
			get { return this.GetElem<string>(SamlTokenName); }
			set { this.SetElem(SamlTokenName, value); }
		}

		/// <summary>
		/// Gets or sets the SafeZone that has requested the sign-up request operation execute.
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
			get { return (XSafeZoneUserFormFields)(XFragment)this; }
			set { Set<XDataForm>(value); }
		}

		/// <summary>
		/// Gets/sets the password to be associated with the user account.
		/// </summary>
		public XSafeZoneUserPassword Password
		{
			get { return Get<XSafeZoneUserPassword>(); }
			set { Set(value); }
		}

		/// <summary>
		/// SafeZoneId, the form and the email address are required; the password may be absent, but
		/// when present it must itself validate in the same context.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			// UserId is not checked, since the request carries none and only the response fills it
			// in.
			Argument.IsNotNull("SafeZoneId", SafeZoneId);
			Argument.IsNotNull("DataForm",   DataForm);
			Argument.IsNotNull("EmailAddress", EmailAddress);
			Argument.IsValidOrNull(context, "Password",   Password);
		}


		static readonly XName      SafeZoneIdName        = "safezone";
		static readonly XName      UserIdName            = "user";
		static readonly XName      EmailAddressName      = "email";
		static readonly XName      AcceptedEulaName      = "accepted-eula";
		static readonly XName      SamlTokenName         = XSafeZoneUserNames.Namespace.GetName("saml-token");
		static readonly XName      RequestingApplicationIdName = "requesting-application";

		/// <summary>
		/// ElementOrder fixes the child element sequence for the SAML token, form, password and
		/// user; a new child element must be placed in this list.
		/// </summary>
		[UsedImplicitly]
		static readonly XName[] ElementOrder = new[]
		{
			SamlTokenName,
			XDataForm.XName,
			XSafeZoneUserPassword.XName,
			XSafeZoneUser.XName,
		};
	}
}
