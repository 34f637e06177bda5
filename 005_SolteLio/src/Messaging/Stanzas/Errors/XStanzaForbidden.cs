using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The requesting entity does not possess the necessary permissions to perform an action that only certain authorized roles or individuals are allowed to complete. 
	/// </summary>
	public class XStanzaForbidden : XStanzaErrorCondition<XStanzaForbidden>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.Forbidden;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaForbidden(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own.
			return Cast(value);
		}
	}
}
