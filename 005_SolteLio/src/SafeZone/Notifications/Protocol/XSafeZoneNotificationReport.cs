/*
 * Wraps a notification report element that pairs the notification with one result fragment per
 * delivery channel: push, SMS, email, InReach and desktop. The report's own id and the SafeZone id
 * are stored by name. The notification and channel reports are child fragments, whose sequence
 * ElementOrder lists with the notification first.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC2.1")]
    public class XSafeZoneNotificationReport : XFragment<XSafeZoneNotificationReport>
    {
        public static explicit operator XSafeZoneNotificationReport(XElement value)
        {
            return Cast(value);
        }

        public XSafeZoneNotificationEmailReport Email
        {
            get => Get<XSafeZoneNotificationEmailReport>();
            set => Set(value);
        }

        /// <summary>
        /// Stored under the plain name "id", separate from the SafeZone id held under "safezone".
        /// </summary>
        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        public XSafeZoneNotification Notification
        {
            get => Get<XSafeZoneNotification>();
            set => Set(value);
        }

        public XSafeZoneNotificationPushReport Push
        {
            get => Get<XSafeZoneNotificationPushReport>();
            set => Set(value);
        }

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XSafeZoneNotificationSmsReport Sms
        {
            get => Get<XSafeZoneNotificationSmsReport>();
            set => Set(value);
        }

        public XSafeZoneNotificationInReachReport InReach
        {
            get => Get<XSafeZoneNotificationInReachReport>();
            set => Set(value);
        }

        public XSafeZoneNotificationDesktopReport Desktop
        {
            get => Get<XSafeZoneNotificationDesktopReport>();
            set => Set(value);
        }

        /// <summary>
        /// Lists the notification first, then the push, SMS, email, InReach and desktop reports.
        /// This order is independent of how the properties are declared. UsedImplicitly marks it as
        /// used though nothing in this class reads it.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XSafeZoneNotification.XName,
            XSafeZoneNotificationPushReport.XName,
            XSafeZoneNotificationSmsReport.XName,
            XSafeZoneNotificationEmailReport.XName,
            XSafeZoneNotificationInReachReport.XName,
            XSafeZoneNotificationDesktopReport.XName
        };
        private static readonly XName IdName = "id";
        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("report");
    }
}
