using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server understood the request but was not expecting it at this time (e.g., the request was out of order).
	/// </summary>
	public class XStanzaUnexpectedRequest : XStanzaErrorCondition<XStanzaUnexpectedRequest>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.UnexpectedRequest;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaUnexpectedRequest(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own.
			return Cast(value);
		}
	}
}
