using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// The &lt;text/&gt; element of a stanza error: a description of the error for people.
	/// </summary>
	public class XStanzaErrorText : XFragment<XStanzaErrorText>
	{
		public static readonly XName XName = XStanzaNames.ErrorNamespace.GetName("text");

		public static explicit operator XStanzaErrorText(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// The description; an element with no text reads as an empty string.
		/// </summary>
		public string Description
		{
			get => Element.Value;
			set
			{
				// Null clears the text, because XElement.Value rejects null.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value;
			}
		}
	}
}
