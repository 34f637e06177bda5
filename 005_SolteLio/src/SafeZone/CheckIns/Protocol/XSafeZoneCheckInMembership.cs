/*
 * XML fragment that records that one user belongs to one safe zone. It is an element named
 * "membership" in the check-in namespace, with the two ids kept as the values "safezone" and
 * "user". ArgumentValidate requires both ids.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    [PublicAPI]
    public class XSafeZoneCheckInMembership
        : XFragment<XSafeZoneCheckInMembership>
    {
        public new const string JName = "szcheckin_membership";
        public static new readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("membership");

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// Lets a raw XElement be converted explicitly into this typed view through the base class
        /// Cast.
        /// </summary>
        public static explicit operator XSafeZoneCheckInMembership(XElement value) { return Cast(value); }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }
        public XAccountId UserId { get { return Get<XAccountId>(UserIdName); } set { Set(UserIdName, value); } }

        /// <summary>
        /// Checks UserId before SafeZoneId, so when both are missing the error names UserId. The
        /// context argument is not used.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull($"{nameof(UserId)}", UserId);
            Argument.IsNotNull($"{nameof(SafeZoneId)}", SafeZoneId);
        }
    }
}
