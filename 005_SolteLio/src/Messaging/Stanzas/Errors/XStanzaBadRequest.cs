using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The sender has sent XML that is malformed or that cannot be processed.
	/// </summary>
	public class XStanzaBadRequest : XStanzaErrorCondition<XStanzaBadRequest>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.BadRequest;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaBadRequest(XElement value)
		{
			return Cast(value);
		}
	}
}
