/*
 * Models a localized string as an XML fragment: a string element in a custom namespace that
 * carries service, key and lang values by name through the base class Get and Set, and holds the
 * text itself as element content. An explicit cast turns an existing XElement into this wrapper.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;


namespace SolteLio.Messaging.Modules.I18n.Protocol
{
	public static class XI18nNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:i18n";
	}

	[Inheritable]
	public class XI18nString
		: XFragment<XI18nString>
	{
		public static explicit operator XI18nString(XElement value)
		{
			return Cast(value);
		}

		public static readonly XName XName = XI18nNames.Namespace.GetName("string");

		static readonly XName ServiceIdName = "service";
		static readonly XName KeyName = "key";
		static readonly XName LangName = "lang";

		public const string JName = "i18n_string";


		public XI18nString()
		{
		}

		public XServerId ServiceId
		{
			get => Get<XServerId>(ServiceIdName);
			set => Set(ServiceIdName, value);
		}

		public string Lang
		{
			get => Get<string>(LangName);
			set => Set(LangName, value);
		}

		public string Key
		{
			get => Get<string>(KeyName);
			set => Set(KeyName, value);
		}

		public string Value
		{
			// Value is the element's text, and setting XElement.Value replaces every child node
			// with that single text.
			get => Element.Value;
			set => Element.Value = value;
		}
	}
}
