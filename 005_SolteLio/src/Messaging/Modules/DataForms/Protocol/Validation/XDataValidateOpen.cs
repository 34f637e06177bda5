/*
 * Wraps the data forms validation element named "open"; like the basic one, it carries only its
 * qualified name and an explicit cast from XElement.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    public class XDataValidateOpen : XFragment<XDataValidateOpen>
    {
        public static explicit operator XDataValidateOpen(XElement value)
        {
            return Cast(value);
        }

        [NotNull]
        public static readonly XName XName = XDataNames.ValidateNamespace.GetName("open");
    }
}
