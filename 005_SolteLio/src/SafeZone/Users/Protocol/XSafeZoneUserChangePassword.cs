/*
 * Models a change-password request: a user id value, an optional email-token child element, and a
 * new password child that is located by its type rather than by a name.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserChangePassword: XFragment<XSafeZoneUserChangePassword>
    {
        public static explicit operator XSafeZoneUserChangePassword(XElement value) => Cast(value);

        private static readonly XName UserIdName = "user";
        /// <summary>
        /// Namespaced, unlike UserIdName, because it is read and written as a child element through
        /// GetElem and SetElem.
        /// </summary>
        private static readonly XName EmailTokenName = XSafeZoneUserNames.Namespace.GetName("email-token");

        /// <summary>
        /// Lists the two child elements with the token before the password, and nothing in this
        /// class reads it.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = new[]
                                                                  {
                                                                      EmailTokenName,
                                                                      XSafeZoneUserPassword.XName
                                                                  };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("change-password");

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        public string EmailToken
        {
            get => GetElem<string>(EmailTokenName);
            set => SetElem(EmailTokenName, value);
        }

        public XSafeZoneUserPassword NewPassword
        {
            get => Get<XSafeZoneUserPassword>();
            set => Set(value);
        }

        /// <summary>
        /// Only the new password is checked, and it is validated against the caller's context, so
        /// UserId and EmailToken may be absent.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValid(context, nameof(NewPassword), NewPassword);
        }
    }
}
