/*
 * Wraps the namespaced "asset" element of a template, which carries one unnamespaced "type" value.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateAsset : XFragment<XSafeZoneUserTemplateAsset>
    {
        public static explicit operator XSafeZoneUserTemplateAsset(XElement value)
        {
            return Cast(value);
        }

        public string Type
        {
            get => Get<string>(TypeName);
            set => Set(TypeName, value);
        }

        public override void ArgumentValidate(string context)
        {
            // Only null is rejected, so an empty type string passes validation.
            Argument.IsNotNull(nameof(Type), Type);
        }

        private static readonly XName TypeName = "type";
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("asset");
    }
}
