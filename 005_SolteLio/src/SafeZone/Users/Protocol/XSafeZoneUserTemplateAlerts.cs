/*
 * Wraps the namespaced "alerts" element, which can hold optional pubsub, push and sms children.
 * Each child has a Has check by element name and a typed getter and setter. ArgumentValidate
 * passes each child through IsValidOrNull in the caller's context, so an absent child never fails.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateAlerts : XFragment<XSafeZoneUserTemplateAlerts>
    {
        public static explicit operator XSafeZoneUserTemplateAlerts(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Tests for the pubsub element by name. Use it before Pubsub when absence must be told
        /// apart.
        /// </summary>
        public bool HasPubsub => HasElem(XSafeZoneUserTemplatePubsub.XName);

        public XSafeZoneUserTemplatePubsub Pubsub
        {
            get => Get<XSafeZoneUserTemplatePubsub>();
            set => Set(value);
        }

        public bool HasPush => HasElem(XSafeZoneUserTemplatePush.XName);
        public XSafeZoneUserTemplatePush Push
        {
            get => Get<XSafeZoneUserTemplatePush>();
            set => Set(value);
        }

        public bool HasSms => HasElem(XSafeZoneUserTemplateSms.XName);

        public XSafeZoneUserTemplateSms Sms
        {
            get => Get<XSafeZoneUserTemplateSms>();
            set => Set(value);
        }

        /// <summary>
        /// All three children are optional. A null child passes, and a present one is checked with
        /// the same context.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValidOrNull(context, nameof(Pubsub), Pubsub);
            Argument.IsValidOrNull(context, nameof(Push), Push);
            Argument.IsValidOrNull(context, nameof(Sms), Sms);
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("alerts");
    }
}
