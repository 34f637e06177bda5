/*
 * One SAML entity descriptor for a provider in a service: the descriptor text is stored as the
 * element's own text content, alongside attributes naming the id and email attributes to use.
 * ArgumentValidate requires ServiceId, a non-empty Id and descriptor text.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Saml.Protocol
{
	public class XSamlEntityDescriptor : XFragment<XSamlEntityDescriptor>
	{
		private static readonly XName EmailAttributeName = "email-attribute";
		private static readonly XName IdAttributeName = "id-attribute";
		private static readonly XName IdName = "id";
		private static readonly XName ServiceIdName = "service";
		public static readonly XName XName = XSamlNames.Namespace.GetName("entity-descriptor");
		public const string JName = "saml_entity_descriptor";

		public static explicit operator XSamlEntityDescriptor(XElement value)
		{
			return Cast(value);
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public string Id
		{
			get { return Get<string>(IdName); }
			set { Set(IdName, value); }
		}

		public string IdAttribute
		{
			get { return Get<string>(IdAttributeName); }
			set { Set(IdAttributeName, value); }
		}

		public string EmailAttribute
		{
			get { return Get<string>(EmailAttributeName); }
			set { Set(EmailAttributeName, value); }
		}

		/// <summary>
		/// Reads the concatenated text of the element, which is an empty string, not null, when
		/// there is no content.
		/// </summary>
		public string EntityDescriptor
		{
			get { return Element.Value; }
			set
			{
				// Null clears all child nodes instead of assigning, because setting Element.Value
				// to null would throw.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value;
			}
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotEmpty("Id", Id);
			// Passes for an empty element, because the getter returns "" rather than null.
			Argument.IsNotNull("EntityDescriptor", EntityDescriptor);
		}
	}
}
