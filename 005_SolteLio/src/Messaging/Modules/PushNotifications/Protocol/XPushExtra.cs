using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Extra parameter to include in the notification data.
	/// </summary>
	public class XPushExtra : XFragment<XPushExtra>
	{
		/// <summary>
		/// Search for an instance of XPushExtra on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushExtra of the element.</returns>
		public static explicit operator XPushExtra(XElement value) => Cast(value);

		/// <summary>
		/// The language of the value.
		/// </summary>
		public string Language
		{
			// xml:lang allows one extra per language with the same name.
			get => Get<string>(XNames.XmlLang);
			set => Set(XNames.XmlLang, value);
		}

		/// <summary>
		/// The name of the parameter.
		/// </summary>
		private static readonly XName NameName = "name";

		/// <summary>
		/// Name and value are both attributes, so multi-line values come back with their newlines
		/// normalised by XML attribute handling.
		/// </summary>
		public string Name
		{
			get => Get<string>(NameName);
			set => Set(NameName, value);
		}

		/// <summary>
		/// The value of the parameter.
		/// </summary>
		private static readonly XName ValueName = "value";

		public string Value
		{
			get => Get<string>(ValueName);
			set => Set(ValueName, value);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("extra");
	}
}
