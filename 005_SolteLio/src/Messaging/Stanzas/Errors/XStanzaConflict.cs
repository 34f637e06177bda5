using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// Access cannot be granted because an existing resource or session exists with the same name or address.
	/// </summary>
	public class XStanzaConflict : XStanzaErrorCondition<XStanzaConflict>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.Conflict;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaConflict(XElement value)
		{
			return Cast(value);
		}
	}
}
