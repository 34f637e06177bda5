using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server is no longer available at the address specified; the error stanza MAY contain a new 
	/// address in the XML character data of the &lt;gone/&gt; element.
	/// </summary>
	public class XStanzaGone : XStanzaErrorCondition<XStanzaGone>
	{

		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public new static readonly XName XName = XStanzaErrorNames.Gone;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaGone(XElement value)
		{
			// Conversion goes through the shared base cast. The address lives in the element's
			// text, not in an attribute.
			return Cast(value);
		}

		/// <summary>
		/// Gets or sets the URI of a gone resourcve. 
		/// </summary>
		public Uri Uri
		{
			// Reads the element's own text through the XUri conversion.
			get { return (Uri)(XUri)Element; }
			set
			{
				// A null value removes the element's content rather than writing an empty string,
				// so reading the address back afterwards sees no text.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value.ToString();
			}
		}
	}
}
