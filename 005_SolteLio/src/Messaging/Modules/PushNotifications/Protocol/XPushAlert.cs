using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// The alert to display.
	/// </summary>
	public class XPushAlert : XFragment<XPushAlert>
	{
		/// <summary>
		/// Search for an instance of XPushAlert on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushAlert of the element.</returns>
		public static explicit operator XPushAlert(XElement value) => Cast(value);

		/// <summary>
		/// The language the alert is in.
		/// </summary>
		public string Language
		{
			// Uses the standard xml:lang attribute, so several alerts can coexist, one per
			// language.
			get => Get<string>(XNames.XmlLang);
			set => Set(XNames.XmlLang, value);
		}

		/// <summary>
		/// The value of the alert.
		/// </summary>
		public string Alert
		{
			// The alert text is the element's own content, not an attribute.
			get => Element.Value;
			set
			{
				// A null value removes the child nodes and leaves an empty element. Validation
				// then rejects it as empty.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value;
			}
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotEmpty(nameof(Alert), Alert);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("alert");
	}
}
