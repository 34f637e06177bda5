using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// This RPC map exchanges the messages for the SafeZone user email verification send.
	/// </summary>
	public class XSafeZoneUserSendVerifyEmail : XFragment<XSafeZoneUserSendVerifyEmail>
	{
		/// <summary>
		/// Casts a raw element to the verify-email message through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneUserSendVerifyEmail(XElement value)
			=> Cast(value);


		/// <summary>
		/// Provides an XML qualified name for the request fragment.
		/// </summary>
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("send-verify-email");

		/// <summary>
		/// Gets/sets the email address to verify.
		/// </summary>
		public EmailAddress EmailAddress
		{
			get { return this.Get<EmailAddress>(EmailAddressName); }
			set { this.Set(EmailAddressName, value); }
		}

		/// <summary>
		/// Gets/sets the safe zone the request is addressed to, if any.
		/// </summary>
		public XServerId SafeZoneId
		{
			get { return this.Get<XServerId>(SafeZoneIdName); }
			set { this.Set(SafeZoneIdName, value); }
		}

		/// <summary>
		/// The address is the only required field; the send fails validation when it is null.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("EmailAddress", EmailAddress);
		}

		static readonly XName EmailAddressName = "email";

		static readonly XName SafeZoneIdName = "safezone";
	}
}
