/*
 * Wraps the range validation element, keeping its max and min bounds as strings so that bounds
 * such as dates or decimals pass through unparsed. Fluent setters return the same instance.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    public class XDataValidateRange : XFragment<XDataValidateRange>
    {
        public static explicit operator XDataValidateRange(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Unlike the list-range bounds, these are strings, e.g. "1.5"; no check is made that Min
        /// is below Max or that either parses.
        /// </summary>
        public string Max
        {
            get => Get<string>(MaxName);
            set => Set(MaxName, value);
        }

        public string Min
        {
            get => Get<string>(MinName);
            set => Set(MinName, value);
        }

        [NotNull]
        public XDataValidateRange SetMax(string value)
        {
            Max = value;
            return this;
        }

        [NotNull]
        public XDataValidateRange SetMin(string value)
        {
            Min = value;
            return this;
        }

        private static readonly XName MaxName = "max";
        private static readonly XName MinName = "min";

        [NotNull]
        public static readonly XName XName = XDataNames.ValidateNamespace.GetName("range");
    }
}
