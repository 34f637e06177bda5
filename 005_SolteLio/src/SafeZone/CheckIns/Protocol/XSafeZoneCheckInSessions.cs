/*
 * XML fragment, named "sessions", that lists check-in sessions for one safe zone within an
 * optional start and end time. It also carries an optional result-set block and tags. Each
 * property reads from or writes to the underlying element through the base class Get, GetAll and
 * Set helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    [PublicAPI]
    public class XSafeZoneCheckInSessions
        : XFragment<XSafeZoneCheckInSessions>
    {
        public new static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("sessions");

        private static readonly XName SafeZoneIdName = "safezone";

        private static readonly XName StartTimestampName = "start";
        private static readonly XName EndTimestampName = "end";

        /// <summary>
        /// Child order: the session items first, then the result-set block, then the tags. The
        /// field is marked as used implicitly, so it is read without a direct reference in this
        /// class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XSafeZoneCheckInSession.XName, XRsmSet.XName, XTags.XName};

        public static explicit operator XSafeZoneCheckInSessions(XElement value) { return Cast(value); }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        /// <summary>
        /// Both bounds are nullable, so either end of the time window can be left open.
        /// </summary>
        public DateTimeOffset? StartTimestamp { get { return Get<DateTimeOffset?>(StartTimestampName); } set { Set(StartTimestampName, value); } }
        public DateTimeOffset? EndTimestamp { get { return Get<DateTimeOffset?>(EndTimestampName); } set { Set(EndTimestampName, value); } }

        /// <summary>
        /// Reading enumerates every session child; assigning replaces the set of sessions with the
        /// given sequence.
        /// </summary>
        public IEnumerable<XSafeZoneCheckInSession> Items { get { return GetAll<XSafeZoneCheckInSession>(); } set { Set(value); } }
        public XTags Tags { get { return Get<XTags>(); } set { Set(value); } }
        public XRsmSet RsmSet { get { return Get<XRsmSet>(); } set { Set(value); } }
    }
}
