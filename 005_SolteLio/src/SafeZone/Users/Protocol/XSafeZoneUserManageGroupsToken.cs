/*
 * Carries a token for managing a user's groups in a safe zone. The token is kept as the element's
 * own text, with the zone and user ids alongside. ArgumentValidate checks different values
 * depending on the context string. Decoding needs the token text, and encoding needs the zone and
 * user ids.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System.Xml.Linq;

    public class XSafeZoneUserManageGroupsToken : XFragment<XSafeZoneUserManageGroupsToken>
    {
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public string Token
        {
            // XElement.Value joins all descendant text, so this returns an empty string rather
            // than null when no token is set.
            get { return Element.Value; }
            set
            {
                // Assigning null clears all child nodes instead of setting Value, because setting
                // Value to null throws. Any child nodes are removed along with the text.
                if (value == null)
                {
                    Element.RemoveNodes();
                    return;
                }

                Element.Value = value;
            }
        }

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        private static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("manage-groups-token");

        public override void ArgumentValidate(string context)
        {
            // Only the exact strings "Decode" and "Encode" trigger checks. Any other context,
            // including null, passes with no validation.
            if (context == "Decode")
                Argument.IsNotEmpty(nameof(Token), Token);

            if (context == "Encode")
            {
                Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
                Argument.IsNotNull(nameof(UserId), UserId);
            }
        }

        public static explicit operator XSafeZoneUserManageGroupsToken(XElement value) => Cast(value);
    }
}
