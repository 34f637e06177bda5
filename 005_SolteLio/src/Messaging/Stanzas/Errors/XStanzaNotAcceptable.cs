using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server understands the request but is refusing to process it because it does not meet criteria defined by the recipient or server.
	/// </summary>
	public class XStanzaNotAcceptable : XStanzaErrorCondition<XStanzaNotAcceptable>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.NotAcceptable;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaNotAcceptable(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own.
			return Cast(value);
		}
	}
}
