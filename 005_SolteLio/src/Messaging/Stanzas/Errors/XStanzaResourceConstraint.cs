using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The server or recipient is busy or lacks the system resources necessary to service the request.
	/// </summary>
	public class XStanzaResourceConstraint : XStanzaErrorCondition<XStanzaResourceConstraint>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.ResourceConstraint;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaResourceConstraint(XElement value)
		{
			// All conversion goes through the shared base cast. On the way out this condition maps
			// to 500, not 503.
			return Cast(value);
		}
	}
}
