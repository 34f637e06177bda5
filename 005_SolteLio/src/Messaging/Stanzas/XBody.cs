/*
 * Typed wrapper over a body element in the stanza namespace. It exposes the element's xml:lang
 * attribute and its text content.
 */
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
    public class XBody : XFragment<XBody>
    {
        public static readonly XName XName = XStanzaNames.Namespace.GetName("body");

        public static explicit operator XBody(XElement value)
        {
            return Cast(value);
        }

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public string Text
        {
            get => Element.Value;
            set
            {
                // XElement.Value cannot be set to null, so null removes all child nodes instead.
                // Reading Text afterwards gives an empty string.
                if (value is null)
                    Element.RemoveNodes();
                else
                    Element.Value = value;
            }
        }
    }
}
