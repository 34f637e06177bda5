using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The requesting entity needs to provide credentials before the request can be processed.
	/// </summary>
	public class XStanzaNotAuthorized : XStanzaErrorCondition<XStanzaNotAuthorized>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.NotAuthorized;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaNotAuthorized(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks.
			return Cast(value);
		}
	}
}
