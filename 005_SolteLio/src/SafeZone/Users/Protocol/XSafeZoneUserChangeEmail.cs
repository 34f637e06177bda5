/*
 * Models a change-email request for one user in a safe zone, carrying the old and new addresses as
 * unnamespaced values on the change-email element.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserChangeEmail: XFragment<XSafeZoneUserChangeEmail>
    {
        public static explicit operator XSafeZoneUserChangeEmail(XElement value) => Cast(value);

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";
        private static readonly XName OldName = "old";
        private static readonly XName NewName = "new";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("change-email");
 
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

        /// <summary>
        /// Optional, because validation never checks Old, so a request may omit the current
        /// address.
        /// </summary>
        public EmailAddress Old
        {
            get => Get<EmailAddress>(OldName);
            set => Set(OldName, value);
        }

        public EmailAddress New
        {
            get => Get<EmailAddress>(NewName);
            set => Set(NewName, value);
        }

        /// <summary>
        /// Requires the safe zone, the user and the new address, and a missing New address fails
        /// here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(New), New);
        }
    }
}
