/*
 * Wraps the namespaced "assets" element, whose only child is an optional pubsub element. HasPubsub
 * tests for it by name, and validation accepts its absence.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateAssets : XFragment<XSafeZoneUserTemplateAssets>
    {
        public static explicit operator XSafeZoneUserTemplateAssets(XElement value)
        {
            return Cast(value);
        }

        public bool HasPubsub => HasElem(XSafeZoneUserTemplatePubsub.XName);

        public XSafeZoneUserTemplatePubsub Pubsub
        {
            get => Get<XSafeZoneUserTemplatePubsub>();
            set => Set(value);
        }

        public override void ArgumentValidate(string context)
        {
            Argument.IsValidOrNull(context, nameof(Pubsub), Pubsub);
        }

        /// <summary>
        /// Plural "assets", distinct from the singular "asset" element that
        /// XSafeZoneUserTemplateAsset wraps.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("assets");
    }
}
