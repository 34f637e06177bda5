/*
 * Carries the email address that a safe-zone invite goes to, with an explicit cast from XElement.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Net;
    using System.Xml.Linq;

    public class XSafeZoneUserInvite : XFragment<XSafeZoneUserInvite>
    {
        public EmailAddress EmailAddress
        {
            // Reads "email" first and falls back to "alias" only when that read is null, but the
            // setter writes only "email". For example, an element holding only an alias still
            // yields an address.
            get { return Get<EmailAddress>(EmailAddressName) ?? Get<EmailAddress>(LegacyEmailAddressName); }
            set { Set(EmailAddressName, value); }
        }

        private static readonly XName LegacyEmailAddressName = "alias";
        private static readonly XName EmailAddressName = "email";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("invite");
        
        public static explicit operator XSafeZoneUserInvite(XElement value) => Cast(value);
    }
}
