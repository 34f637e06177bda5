/*
 * Records which groups one user belongs to in a safe zone. The group ids are repeated namespaced
 * elements, ordered before an optional tags element, and the user and safe zone values use names
 * without a namespace.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGroupMembership : XFragment<XSafeZoneUserGroupMembership>
    {
        /// <summary>
        /// Same local name as the group element's XName, but here it carries only a group id.
        /// </summary>
        private static readonly XName GroupIdsName = XSafeZoneUserNames.Namespace.GetName("group");

        /// <summary>
        /// Lists group id elements before the tags element. The UsedImplicitly mark shows it is
        /// read by code outside this class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            GroupIdsName,
            XTags.XName
        };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("membership");
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        public static explicit operator XSafeZoneUserGroupMembership(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Reads all group elements. Setting the property replaces them with the given ids.
        /// </summary>
        public IEnumerable<XStringId> GroupIds
        {
            get { return GetAll<XStringId>(GroupIdsName); }
            set { Set(GroupIdsName, value); }
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }
    }
}
