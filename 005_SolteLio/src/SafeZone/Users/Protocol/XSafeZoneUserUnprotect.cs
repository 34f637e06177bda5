/*
 * Names the SafeZone and the user for an unprotect request, each stored under a plain name and
 * each optional as a property; the class adds no ArgumentValidate override of its own.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneUserUnprotect : XFragment<XSafeZoneUserUnprotect>
    {
        static readonly XName SafeZoneIdName = "safezone";
        static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("unprotect");

        public static explicit operator XSafeZoneUserUnprotect(XElement value) => XFragment<XSafeZoneUserUnprotect>.Cast(value);

        public XServerId? SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set=>Set(SafeZoneIdName,value);
        }

        public XAccountId? UserId
        {
            get => Get<XAccountId>(UserIdName);
            set=>Set(UserIdName,value);
        }
    }
}
