/*
 * Maps one domain name to a SAML identity provider (ProviderId) within a service (ServiceId);
 * ArgumentValidate requires all three values.
 */
using System.Xml.Linq;
using SolteLio.Net;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlDomain : XFragment<XSamlDomain>
	{
		private static readonly XName DomainNameName = "domain";
		private static readonly XName ProviderIdName = "idp";
		private static readonly XName ServiceIdName = "service";
		public static readonly XName XName = XSamlNames.Namespace.GetName("domain");
		/// <summary>
		/// Name used when this fragment appears in JSON form, as opposed to XName for XML.
		/// </summary>
		public const string JName = "saml_domain";

		public static explicit operator XSamlDomain(XElement value)
		{
			return Cast(value);
		}

		public DomainName DomainName
		{
			get { return Get<DomainName>(DomainNameName); }
			set { Set(DomainNameName, value); }
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public string ProviderId
		{
			get { return Get<string>(ProviderIdName); }
			set { Set(ProviderIdName, value); }
		}

		/// <summary>
		/// DomainName and ServiceId only need to be non-null, but ProviderId must also be
		/// non-empty.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("DomainName", DomainName);
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotEmpty("ProviderId", ProviderId);
		}
	}
}
