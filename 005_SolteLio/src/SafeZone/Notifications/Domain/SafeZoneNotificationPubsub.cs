using SolteLio.Messaging;
using SolteLio.SafeZone.Notifications.Protocol;
using static Validate;

namespace SolteLio.SafeZone.Notifications.Domain
{
    public static class SafeZoneNotificationPubsub
    {
        /// <summary>
        /// The ISO UTC timestamp comes first so that item ids sort by time, and the notification id
        /// after the slash keeps ids unique when timestamps are equal.
        /// </summary>
        public static XStringId CreateItemId([SolteLio.Messaging.XValid] XSafeZoneNotification notification)
        {
            Argument.Assert.Valid(notification, nameof(notification));
            // Uses a combination of date/time (to allow sorting) and route notification id (ensures unique in the context of the maintainer)
            // The symbol here is a forward slash as this is what MAM uses to determine sections of a compound stable identifier
            // http://xmpp.org/extensions/xep-0313.html#definition
            return (XStringId)$"{notification.Timestamp.ToIsoUtcString()}/{notification.Id}";
        }
    }
}
