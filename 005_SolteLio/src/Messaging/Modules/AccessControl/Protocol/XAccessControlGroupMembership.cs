/*
 * Models the access-control group-membership element, which links a user account to a group
 * account and can carry the service's server id. JName gives a second, underscore-style name for
 * the fragment alongside the namespaced XName.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlGroupMembership : XFragment<XAccessControlGroupMembership>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("group-membership");
        public const String JName = "acl_group_membership";

        private static readonly XName ServiceIdName = "service";

        private static readonly XName GroupIdName = "group";

        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlGroupMembership(XElement value)
            => Cast(value);

        public XServerId ServiceId
        {
            get => Get<XServerId>(ServiceIdName);
            set => Set(ServiceIdName, value);
        }

        public XAccountId GroupId
        {
            get => Get<XAccountId>(GroupIdName);
            set => Set(GroupIdName, value);
        }

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        /// <summary>
        /// GroupId and UserId must both be non-null. ServiceId is not checked, so a membership
        /// without a service still passes.
        /// </summary>
        public override void ArgumentValidate(String context)
        {
            Argument.IsNotNull(nameof(GroupId), GroupId);
            Argument.IsNotNull(nameof(UserId), UserId);
        }
    }
}
