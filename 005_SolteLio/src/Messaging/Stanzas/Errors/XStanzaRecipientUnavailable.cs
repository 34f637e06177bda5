using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// A recipient is unavailable.
	/// </summary>
	public class XStanzaRecipientUnavailable : XStanzaErrorCondition<XStanzaRecipientUnavailable>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.RecipientUnavailable;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaRecipientUnavailable(XElement value)
		{
			// All conversion goes through the shared base cast, so this type adds no checks of its
			// own.
			return Cast(value);
		}
	}
}
