/*
 * Models a delete-group request identifying a group by string id within a safe zone, using the
 * same safezone and id names as the other delete requests.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserDeleteGroup : XFragment<XSafeZoneUserDeleteGroup>
    {
        public static explicit operator XSafeZoneUserDeleteGroup(XElement value) => Cast(value);

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("delete-group");

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The group's identifier, which nothing in this class requires to be set.
        /// </summary>
        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }
    }
}
