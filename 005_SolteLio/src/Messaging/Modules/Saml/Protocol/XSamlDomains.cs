/*
 * List of SAML domain entries for one service, enumerable as XSamlDomain; Add appends entries in
 * document order and skips null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlDomains : XFragment<XSamlDomains>, IEnumerable<XSamlDomain>
	{
		private static readonly XName ServiceIdName = "service";
		public static readonly XName XName = XSamlNames.Namespace.GetName("domains");

		public static explicit operator XSamlDomains(XElement value)
		{
			return Cast(value);
		}

		public IEnumerable<XSamlDomain> Domains
		{
			get { return GetAll<XSamlDomain>(); }
			set { Set(value); }
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		/// <summary>
		/// Inserts directly after the last existing domain, so order is kept; with none yet, it
		/// assigns a one-item Domains, because there is no sibling to attach to.
		/// </summary>
		public void Add(XSamlDomain value)
		{
			if ((XSamlDomain) value == null)
				return;
			var sibling = Domains.LastOrDefault();
			if (sibling != null)
				sibling.Element.AddAfterSelf((XElement) value);
			else
				Domains = new[]
				          {
					          value
				          };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSamlDomain> GetEnumerator()
		{
			return Domains.GetEnumerator();
		}
	}
}
