/*
 * XML fragment, named "open-session", that describes a user's open stay in a safe zone. It carries
 * the zone, the user, the region and the time the user entered.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    [PublicAPI]
    public class XSafeZoneCheckInOpenSession
        : XFragment<XSafeZoneCheckInOpenSession>
    {
        public new const string JName = "szcheckin_open_session";
        public static new readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("open-session");

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// Region and entry time are stored under the short names "region" and "enter".
        /// </summary>
        private static readonly XName RegionIdName = "region";
        private static readonly XName EnteredTimestampName = "enter";

        public static explicit operator XSafeZoneCheckInOpenSession(XElement value) { return Cast(value); }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }
        public XStringId RegionId { get { return Get<XStringId>(RegionIdName); } set { Set(RegionIdName, value); } }
        public XAccountId UserId { get { return Get<XAccountId>(UserIdName); } set { Set(UserIdName, value); } }
        /// <summary>
        /// Nullable, so a fragment without an entry time reads back as null rather than as a
        /// default date.
        /// </summary>
        public DateTimeOffset? EnteredTimestamp { get { return Get<DateTimeOffset?>(EnteredTimestampName); } set { Set(EnteredTimestampName, value); } }
    }
}
