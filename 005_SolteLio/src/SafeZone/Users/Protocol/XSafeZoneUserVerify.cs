/*
 * Identifies the SafeZone and the user that a verify request applies to, using the same plain
 * names as the unprotect fragment.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneUserVerify : XFragment<XSafeZoneUserVerify>
    {
        static readonly XName SafeZoneIdName = "safezone";
        static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("verify");

        public static explicit operator XSafeZoneUserVerify(XElement value) => XFragment<XSafeZoneUserVerify>.Cast(value);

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

        /// <summary>
        /// Ignores the context: both IDs are required for every use of this fragment, and a missing
        /// one fails validation.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
        }
    }
}
