using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The server or recipient does not currently provide the requested service.
	/// </summary>
	public class XStanzaServiceUnavailable : XStanzaErrorCondition<XStanzaServiceUnavailable>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.ServiceUnavailable;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaServiceUnavailable(XElement value)
		{
			// All conversion goes through the shared base cast. This is the target for both 502
			// and 503.
			return Cast(value);
		}
	}
}
