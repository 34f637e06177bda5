/*
 * Represents the tips section of a user template, which holds an optional pubsub child exposed
 * through a presence flag and a typed property.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneUserTemplateTips : XFragment<XSafeZoneUserTemplateTips>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("tips");

        public static explicit operator XSafeZoneUserTemplateTips(XElement value)
        {
            return XFragment<XSafeZoneUserTemplateTips>.Cast(value);
        }

        public bool HasPubsub => HasElem(XSafeZoneUserTemplatePubsub.XName);
        public XSafeZoneUserTemplatePubsub? Pubsub
        {
            get => Get<XSafeZoneUserTemplatePubsub>();
            set => Set(value);
        }

        /// <summary>
        /// Passes the context to the pubsub check; a tips section without pubsub reaches the same
        /// check with a null value.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValidOrNull(context, nameof(Pubsub), Pubsub);
        }
    }
}
