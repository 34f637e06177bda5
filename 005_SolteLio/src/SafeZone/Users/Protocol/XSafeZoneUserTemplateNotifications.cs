/*
 * Wraps the namespaced "notifications" element, which can hold optional email, push and sms
 * children. Each child has a Has check by element name and a typed getter and setter. The email,
 * push and sms wrappers each carry only a DirectOnly flag.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateNotifications : XFragment<XSafeZoneUserTemplateNotifications>
    {
        public static explicit operator XSafeZoneUserTemplateNotifications(XElement value)
        {
            return Cast(value);
        }

        public bool HasEmail => HasElem(XSafeZoneUserTemplateEmail.XName);

        public XSafeZoneUserTemplateEmail Email
        {
            get => Get<XSafeZoneUserTemplateEmail>();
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

        public override void ArgumentValidate(string context)
        {
            // Checks Push and Sms when present; Email is not part of this validation.
            Argument.IsValidOrNull(context, nameof(Push), Push);
            Argument.IsValidOrNull(context, nameof(Sms), Sms);
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("notifications");
    }
}
