/*
 * Collection of entity descriptors for one service, enumerable as XSamlEntityDescriptor; Add
 * appends after the last descriptor so document order is kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlEntityDescriptors : XFragment<XSamlEntityDescriptors>, IEnumerable<XSamlEntityDescriptor>
	{
		private static readonly XName ServiceIdName = "service";
		public static readonly XName XName = XSamlNames.Namespace.GetName("entity-descriptors");

		public static explicit operator XSamlEntityDescriptors(XElement value)
		{
			return Cast(value);
		}

		public IEnumerable<XSamlEntityDescriptor> EntityDescriptors
		{
			get { return GetAll<XSamlEntityDescriptor>(); }
			set { Set(value); }
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		/// <summary>
		/// Null is ignored; with an empty list, the first item is added through the
		/// EntityDescriptors setter, because there is no sibling to insert after.
		/// </summary>
		public void Add(XSamlEntityDescriptor value)
		{
			if ((XSamlEntityDescriptor) value == null)
				return;
			var sibling = EntityDescriptors.LastOrDefault();
			if (sibling != null)
				sibling.Element.AddAfterSelf((XElement) value);
			else
				EntityDescriptors = new[]
				                    {
					                    value
				                    };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSamlEntityDescriptor> GetEnumerator()
		{
			return EntityDescriptors.GetEnumerator();
		}
	}
}
