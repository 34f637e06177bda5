using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server is refusing to provide service to the sender because the sender has violated some defined policy. 
	/// </summary>
	public class XStanzaPolicyViolation : XStanzaErrorCondition<XStanzaPolicyViolation>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.PolicyViolation;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaPolicyViolation(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own.
			return Cast(value);
		}
	}
}
