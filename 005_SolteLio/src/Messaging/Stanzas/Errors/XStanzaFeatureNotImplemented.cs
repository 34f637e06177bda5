using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The feature requested is not implemented by the recipient or server and therefore cannot be processed. 
	/// </summary>
	public class XStanzaFeatureNotImplemented : XStanzaErrorCondition<XStanzaFeatureNotImplemented>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.FeatureNotImplemented;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaFeatureNotImplemented(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own.
			return Cast(value);
		}
	}
}
