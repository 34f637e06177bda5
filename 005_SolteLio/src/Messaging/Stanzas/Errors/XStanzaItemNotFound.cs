using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The addressed JID or item requested cannot be found.
	/// </summary>
	public class XStanzaItemNotFound : XStanzaErrorCondition<XStanzaItemNotFound>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.ItemNotFound;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaItemNotFound(XElement value)
		{
			// All conversion goes through the shared base cast, so this type adds no checks of its
			// own.
			return Cast(value);
		}
	}
}
