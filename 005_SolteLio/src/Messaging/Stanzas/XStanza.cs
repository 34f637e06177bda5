using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// Any stanza, message or query, before it is read as its own kind; the casts to
	/// <see cref="XMessage"/> and <see cref="XQuery"/> share its element.
	/// </summary>
	public partial class XStanza : XStanzaCommon<XStanza>
	{
		public static explicit operator XStanza(XElement value)
		{
			return Create<XStanza>(value);
		}

		public override XStanzaError Error
		{
			get => Get<XStanzaError>();
			set => Set(value);
		}

		public bool IsMessage => Element.Name == XStanzaNames.Namespace.GetName("message");

		public bool IsQuery => Element.Name == XStanzaNames.Namespace.GetName("iq");
	}
}
