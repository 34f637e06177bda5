using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The requesting entity needs to register prior to being allowed to send a stanza.
	/// </summary>
	public class XStanzaRegistrationRequired : XStanzaErrorCondition<XStanzaRegistrationRequired>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.RegistrationRequired;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaRegistrationRequired(XElement value)
		{
			// All conversion goes through the shared base cast. This condition shares the 407
			// mapping with subscription-required.
			return Cast(value);
		}
	}
}
