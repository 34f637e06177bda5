#region Using Directives

using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Xml.Linq;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationBody

	/// <summary>
	/// A class to represent an optional notification message body for a specific language.
	/// </summary>
	/// <seealso cref="XSafeZoneNotificationEmail"/>
	[XFragmentConverter]
	public class XSafeZoneNotificationBody : XFragment<XSafeZoneNotificationBody>
	{
		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("body");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationBody.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationBody(XElement? value)
		{
			return XFragment<XSafeZoneNotificationBody>.Cast(value);
		}

		/// <summary>
		/// The language code of the text property.
		/// </summary>
		public string? Language
		{
			// Stored as xml:lang, so several bodies can be told apart by language.
			get => Get<string>(XNames.XmlLang);
			set => Set(XNames.XmlLang, value);
		}

		/// <summary>
		/// The body text of the message.
		/// </summary>
		public string? Text
		{
			// An element with no text yields an empty string, so a null set comes back as ""
			// rather than null.
			get => Element!.Value;
			set
			{
				// Null clears the child nodes but keeps the element and its xml:lang attribute.
				if (value == null)
				{
					Element!.RemoveNodes();
				}
				else
				{
					Element!.Value = value;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationBody"/> class.
		/// </summary>
		public XSafeZoneNotificationBody()
		{
		}
	}

	#endregion
}
