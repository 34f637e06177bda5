/*
 * Defines the group-add fragment, which names one user, one group and the safe zone they belong
 * to. The three values use names without a namespace and are read and written by name.
 * ArgumentValidate requires all three.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGroupAdd : XFragment<XSafeZoneUserGroupAdd>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("group-add");
        private static readonly XName GroupIdName = "group";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        public static explicit operator XSafeZoneUserGroupAdd(XElement value)
        {
            return Cast(value);
        }

        public XStringId GroupId
        {
            get { return Get<XStringId>(GroupIdName); }
            set { Set(GroupIdName, value); }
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

        /// <summary>
        /// Each check names the failing property, so a missing value is reported by name.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(GroupId), GroupId);
        }
    }
}
