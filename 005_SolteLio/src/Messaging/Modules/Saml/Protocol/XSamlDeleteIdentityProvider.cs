/*
 * Request payload naming one identity provider to delete: Id selects the provider and ServiceId
 * the service that owns it.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlDeleteIdentityProvider : XFragment<XSamlDeleteIdentityProvider>
	{
		private static readonly XName IdName = "id";
		private static readonly XName ServiceIdName = "service";
		public static readonly XName XName = XSamlNames.Namespace.GetName("delete-idp");

		public static explicit operator XSamlDeleteIdentityProvider(XElement value)
		{
			return Cast(value);
		}

		public string Id
		{
			get { return Get<string>(IdName); }
			set { Set(IdName, value); }
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		/// <summary>
		/// Rejects a payload that lacks ServiceId or has an empty Id, since either is needed to
		/// locate the provider.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotEmpty("Id", Id);
		}
	}
}
