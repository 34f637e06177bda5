using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// The recipient or server is redirecting requests for this information to another entity; the stanza MUST contain a 
	/// &lt;uri/&gt; element in place of the &lt;text/&gt; element specifying the alternate JID or address.
	/// </summary>
	public class XStanzaRedirect : XStanzaErrorCondition<XStanzaRedirect>
	{
		/// <summary>
		/// The root element name for this XML fragment. 
		/// </summary>
		public new static readonly XName XName = XStanzaErrorNames.Redirect;

		/// <summary>
		/// A cast from any <see cref="XElement"/>. 
		/// </summary>
		/// <param name="value">
		/// An existing XML element. 
		/// </param>
		public static explicit operator XStanzaRedirect(XElement value)
		{
			// Conversion goes through the shared base cast. The redirect target is kept as the
			// element's text content.
			return Cast(value);
		}

		/// <summary>
		/// Gets or sets the URI of a redirected resource. 
		/// </summary>
		public Uri Uri
		{
			// Reads the target from the element's own text through the XUri conversion, the same
			// way XStanzaGone does.
			get { return (Uri)(XUri)Element; }
			set
			{
				// A null value clears the element's content, leaving no target, instead of storing
				// an empty string.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value.ToString();
			}
		}
	}
}
