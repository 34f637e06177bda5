/*
 * Wraps the optional per-feature subscription sections of a user template: alerts, assets,
 * check-ins, notifications, tips and message room summaries. Each section has a Has flag that
 * checks only whether its child element is present, and a typed property that reads or replaces
 * that child. ArgumentValidate hands the caller's context and each section to the same check.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;

    public class XSafeZoneUserTemplateSubscriptions : XFragment<XSafeZoneUserTemplateSubscriptions>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("subscriptions");

        public static explicit operator XSafeZoneUserTemplateSubscriptions(XElement value)
        {
            return XFragment<XSafeZoneUserTemplateSubscriptions>.Cast(value);
        }

        //indicates whether the sms alert subscription is to be authorized
        //use this to determine whether or not request sms authorization from SafeZone
        public bool HasSms => HasElem(XSafeZoneUserTemplateAlerts.XName);

        /// <summary>
        /// HasSms above is true whenever this alerts child exists, whatever the child contains.
        /// </summary>
        public XSafeZoneUserTemplateAlerts? Alerts
        {
            get => Get<XSafeZoneUserTemplateAlerts>();
            set => Set(value);
        }

        public bool HasAssets => HasElem(XSafeZoneUserTemplateAssets.XName);

        public XSafeZoneUserTemplateAssets? Assets
        {
            get => Get<XSafeZoneUserTemplateAssets>();
            set => Set(value);
        }

        public bool HasCheckIns => HasElem(XSafeZoneUserTemplateCheckIns.XName);

        public XSafeZoneUserTemplateCheckIns? CheckIns
        {
            get => Get<XSafeZoneUserTemplateCheckIns>();
            set => Set(value);
        }

        public bool HasNotifications => HasElem(XSafeZoneUserTemplateNotifications.XName);

        public XSafeZoneUserTemplateNotifications? Notifications
        {
            get => Get<XSafeZoneUserTemplateNotifications>();
            set => Set(value);
        }

        public bool HasTips => HasElem(XSafeZoneUserTemplateTips.XName);

        public XSafeZoneUserTemplateTips? Tips
        {
            get => Get<XSafeZoneUserTemplateTips>();
            set => Set(value);
        }

        public bool HasMessageRoomSummaries => HasElem(XSafeZoneUserTemplateMessageRoomSummaries.XName);

        public XSafeZoneUserTemplateMessageRoomSummaries? MessageRoomSummaries
        {
            get => Get<XSafeZoneUserTemplateMessageRoomSummaries>();
            set => Set(value);
        }

        /// <summary>
        /// Each of the six sections goes through the same IsValidOrNull check with the caller's
        /// context, so a new section property needs a matching line here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValidOrNull(context, nameof(Alerts), Alerts);
            Argument.IsValidOrNull(context, nameof(Assets), Assets);
            Argument.IsValidOrNull(context, nameof(CheckIns), CheckIns);
            Argument.IsValidOrNull(context, nameof(Notifications), Notifications);
            Argument.IsValidOrNull(context, nameof(Tips), Tips);
            Argument.IsValidOrNull(context, nameof(MessageRoomSummaries), MessageRoomSummaries);
        }

    }
}
