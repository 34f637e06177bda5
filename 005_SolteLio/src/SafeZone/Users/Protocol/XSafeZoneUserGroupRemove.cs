/*
 * Describes a request to take one user out of one group in a safe zone. The zone, user and group
 * ids are typed values, each read and written by name through Get and Set on the element.
 * ArgumentValidate requires all three, and the explicit cast from XElement goes through the base
 * Cast.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System.Xml.Linq;

    public class XSafeZoneUserGroupRemove : XFragment<XSafeZoneUserGroupRemove>
    {
        public XStringId GroupId
        {
            get { return Get<XStringId>(GroupIdName); }
            set { Set(GroupIdName, value); }
        }

        private static readonly XName GroupIdName = "group";
        
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        private static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("group-remove");

        /// <summary>
        /// The checks run in the order zone, user, group, so a request missing several values is
        /// reported on the safe zone first. The context argument is ignored here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(GroupId), GroupId);
        }
        public static explicit operator XSafeZoneUserGroupRemove(XElement value) => Cast(value);
    }
}
