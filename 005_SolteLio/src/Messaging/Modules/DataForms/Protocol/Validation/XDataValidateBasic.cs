/*
 * Wraps the data forms validation element named "basic", which carries nothing beyond its
 * qualified name and an explicit cast from XElement.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    public class XDataValidateBasic : XFragment<XDataValidateBasic>
    {
        public static explicit operator XDataValidateBasic(XElement value)
        {
            return Cast(value);
        }

        [NotNull]
        public static readonly XName XName = XDataNames.ValidateNamespace.GetName("basic");
    }
}
