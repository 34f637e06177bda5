/*
 * Models a delete request naming one user account in a safe zone, with both held as unnamespaced
 * values on the delete element.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// No ArgumentValidate override exists here, so this class checks neither id.
    /// </summary>
    public class XSafeZoneUserDelete : XFragment<XSafeZoneUserDelete>
    {
        public static explicit operator XSafeZoneUserDelete(XElement value) => Cast(value);

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("delete");

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }
    }
}
