using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// A remote server or service specified as part or all of the JID of the intended recipient could not be contacted within a reasonable amount of time.
	/// </summary>
	public class XStanzaRemoteServerTimeout : XStanzaErrorCondition<XStanzaRemoteServerTimeout>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.RemoteServerTimeout;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaRemoteServerTimeout(XElement value)
		{
			// All conversion from the element goes through the shared base cast, so this type adds
			// no checks of its own here.
			return Cast(value);
		}
	}
}
