using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server does not allow any entity to perform the action.
	/// </summary>
	public class XStanzaNotAllowed : XStanzaErrorCondition<XStanzaNotAllowed>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.NotAllowed;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaNotAllowed(XElement value)
		{
			// All conversion goes through the shared base cast, so this type adds no checks of its
			// own.
			return Cast(value);
		}
	}
}
