/*
 * Wraps an SMS text element, whose text content is the message body, with an optional xml:lang
 * language.
 */
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
    public class XSmsText : XFragment<XSmsText>
    {
        public static explicit operator XSmsText(XElement value)
        {
            return Cast(value);
        }

        public string Language
        {
            get { return Get<string>(XNames.XmlLang); }
            set { Set(XNames.XmlLang, value); }
        }

        public string Text
        {
            get { return Element.Value; }
            set
            {
                // Null clears all child nodes. Text then reads back as an empty string, which
                // ArgumentValidate rejects.
                if (value == null)
                    Element.RemoveNodes();
                else
                    Element.Value = value;
            }
        }

        public static readonly XName XName = XSmsNames.Namespace.GetName("text");

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotEmpty("Text", Text);
        }
    }
}
