using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The operation was aborted.
	/// </summary>
	public class XStanzaAborted : XStanzaErrorCondition<XStanzaAborted>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.Aborted;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaAborted(XElement value)
		{
			return Cast(value);
		}
	}
}
