/*
 * Holds a regular expression pattern as the text content of the regex validation element rather
 * than as a named value.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    /// <summary>
    ///     Represents the Data Forms `/validate/regex` element.
    /// </summary>
    public class XDataValidateRegex : XFragment<XDataValidateRegex>
    {
        public static explicit operator XDataValidateRegex(XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public string Pattern
        {
            // Reading concatenates all text in the element, so an absent pattern reads as empty,
            // not null.
            get => Element.Value;
            set
            {
                // Null clears all child nodes instead of being assigned, since setting
                // XElement.Value to null throws.
                if (value == null)
                {
                    Element.RemoveNodes();
                    return;
                }

                Element.Value = value;
            }
        }

        [NotNull]
        public XDataValidateRegex SetPattern([CanBeNull] string value)
        {
            Pattern = value;
            return this;
        }

        [NotNull]
        public static readonly XName XName = XDataNames.ValidateNamespace.GetName("regex");
    }
}
