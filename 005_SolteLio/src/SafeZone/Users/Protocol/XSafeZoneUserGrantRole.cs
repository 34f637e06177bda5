/*
 * Defines the XML fragment for a grant element in the user namespace, carrying a role string, a
 * safe zone id and a user id. Each property reads and writes its value by name through the base
 * fragment's Get and Set.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGrantRole : XFragment<XSafeZoneUserGrantRole>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("grant");
        /// <summary>
        /// Unlike XName, these three names have no namespace.
        /// </summary>
        private static readonly XName RoleName = "role";

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// Explicit conversion from a raw XElement, so parsed XML can be viewed as this fragment
        /// type.
        /// </summary>
        public static explicit operator XSafeZoneUserGrantRole(XElement value)
        {
            return Cast(value);
        }

        public string Role
        {
            get { return Get<string>(RoleName); }
            set { Set(RoleName, value); }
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
