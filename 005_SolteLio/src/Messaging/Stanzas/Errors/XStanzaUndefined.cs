using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The condition is undefined.
	/// </summary>
	public class XStanzaUndefined : XStanzaErrorCondition<XStanzaUndefined>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.Undefined;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaUndefined(XElement value)
		{
			// All conversion goes through the shared base cast. It has no shared sealed instance,
			// only GetUndefined.
			return Cast(value);
		}
	}
}
