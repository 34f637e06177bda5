using System;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The feature represented in the XML stanza is no longer supported by the intended recipient or by the recipient's server. 
	/// </summary>
	public class XStanzaObsolete : XStanzaErrorCondition<XStanzaObsolete>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public static readonly XName XName = XStanzaErrorNames.Obsolete;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaObsolete(XElement value)
		{
			// All conversion goes through the shared base cast. This condition is absent from the
			// All name list.
			return Cast(value);
		}
	}
}
