/*
 * Wraps the list-range validation element, whose optional integer bounds are stored under the
 * names max and min. Fluent setters allow it to be built in one expression.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    public class XDataValidateListRange : XFragment<XDataValidateListRange>
    {
        public static explicit operator XDataValidateListRange(XElement value)
        {
            return Cast(value);
        }

        public int? Max
        {
            get => Get<int?>(MaxName);
            set => Set(MaxName, value);
        }

        public int? Min
        {
            get => Get<int?>(MinName);
            set => Set(MinName, value);
        }

        /// <summary>
        /// Returns this same instance so calls chain, e.g. new
        /// XDataValidateListRange().SetMin(1).SetMax(5).
        /// </summary>
        [NotNull]
        public XDataValidateListRange SetMax(int? value)
        {
            Max = value;
            return this;
        }

        [NotNull]
        public XDataValidateListRange SetMin(int? value)
        {
            Min = value;
            return this;
        }

        private static readonly XName MaxName = "max";
        private static readonly XName MinName = "min";

        [NotNull]
        public static readonly XName XName = XDataNames.ValidateNamespace.GetName("list-range");
    }
}
