/*
 * Holds an email verification token as a namespaced child element and an optional SafeZone ID
 * under a plain name.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneUserVerifyEmail : XFragment<XSafeZoneUserVerifyEmail>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("verify-email");

        static readonly XName EmailTokenName = XSafeZoneUserNames.Namespace.GetName("email-token");

        static readonly XName SafeZoneIdName = "safezone";

        public static explicit operator XSafeZoneUserVerifyEmail(XElement value) => XFragment<XSafeZoneUserVerifyEmail>.Cast(value);

        public string? EmailToken
        {
            get => GetElem<string>(EmailTokenName);
            set => SetElem(EmailTokenName, value);
        }

        public XServerId? SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// Only EmailToken is checked, whatever the context; a missing SafeZoneId does not fail
        /// here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(EmailToken), EmailToken);
        }
    }
}
