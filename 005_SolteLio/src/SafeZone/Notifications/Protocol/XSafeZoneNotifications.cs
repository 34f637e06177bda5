/*
 * Wraps a notifications element carrying a sequence of notifications for one SafeZone. It also
 * holds optional tags, optional start and end timestamps, and a result-set-management set used for
 * paging. The SafeZone id and the timestamps are stored by plain name; the rest are child
 * fragments in the sequence ElementOrder gives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC2.1")]
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Not used within class itself")]
    public class XSafeZoneNotifications : XFragment<XSafeZoneNotifications>
    {
        public static explicit operator XSafeZoneNotifications(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Read and replaced as a whole sequence of notification fragments.
        /// </summary>
        public IEnumerable<XSafeZoneNotification> Notifications
        {
            get => GetAll<XSafeZoneNotification>();
            set => Set(value);
        }

        public XRsmSet RsmSet
        {
            get => Get<XRsmSet>();
            set => Set(value);
        }

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Each bound is nullable and set separately under its own name, "end" here and "start"
        /// below.
        /// </summary>
        public DateTimeOffset? EndTimestamp
        {
            get => Get<DateTimeOffset?>(EndTimestampName);
            set => Set(EndTimestampName, value);
        }

        public DateTimeOffset? StartTimestamp
        {
            get => Get<DateTimeOffset?>(StartTimestampName);
            set => Set(StartTimestampName, value);
        }

        /// <summary>
        /// Notifications come first, then tags, then the result set. UsedImplicitly marks it as
        /// used though nothing in this class reads it.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XSafeZoneNotification.XName, XTags.XName, XRsmSet.XName };
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StartTimestampName = "start";
        private static readonly XName EndTimestampName = "end";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("notifications");
    }
}
