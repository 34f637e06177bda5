using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Streams {
    public class XStreamErrorText : XFragment<XStreamErrorText> {
        /// <summary>
        /// Name of the element describing the error reason.
        /// </summary>
        public static readonly XName XName = XStreamNames.ErrorNamespace.GetName("text");

        #region Operators

        public static explicit operator XStreamErrorText(XElement value) {
            return Cast(value);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Specifies a description of the error.
        /// </summary>
        public string Description {
            // Reads the concatenated text of the element; an element with no text nodes yields an
            // empty string, not null.
            get { return Element.Value; }
            set {
                // Null clears the text nodes instead of writing an empty value, so the element
                // stays present but empty.
                if (value == null) {
                    Element.RemoveNodes();
                    return;
                }
                Element.Value = value;
            }
        }

        /// <summary>
        /// The <code>lang</code> attribute, which is defined in <seealso cref="XNames.XmlLang"/>, indicates the default language of the element and its children; the value of the 'lang' attribute MUST conform to [XML-Lang].
        /// </summary>
        public string Language {
            get { return Get<string>(XNames.XmlLang); }
            set { Set(XNames.XmlLang, value); }
        }
        #endregion
    }
}
