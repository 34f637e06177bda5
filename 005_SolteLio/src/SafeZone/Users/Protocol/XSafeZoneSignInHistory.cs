/*
 * Wraps a signin-history XML element and exposes its display name, identity-provider id, SAML URL,
 * user account id and email address as typed properties, read and written through the base
 * fragment's Get and Set. An entry identifies either a SAML sign-in, by provider id plus SAML URL,
 * or an account sign-in, by user id, and ArgumentValidate enforces that pairing. Id turns
 * whichever identity is present into one string key, and it prefers the provider.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneSignInHistory : XFragment<XSafeZoneSignInHistory>
    {
        public static explicit operator XSafeZoneSignInHistory(XElement value) => Cast(value);
        /// <summary>
        /// Converting a null wrapper yields a null element instead of throwing.
        /// </summary>
        public static implicit operator XElement(XSafeZoneSignInHistory value) => value?.Element;

        private static readonly XName DisplayNameName = "display-name";
        private static readonly XName ProviderIdName = "idp";
        private static readonly XName SamlUrlName = "saml-url";
        private static readonly XName UserIdName = "user";
        private static readonly XName EmailAddressName = "email";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signin-history");

        public string DisplayName
        {
            get => Get<string>(DisplayNameName);
            set => Set(DisplayNameName, value);
        }

        public string ProviderId
        {
            get => Get<string>(ProviderIdName);
            set => Set(ProviderIdName, value);
        }

        public Uri SamlUrl
        {
            get => (Uri)Get<XUri>(SamlUrlName);
            set => Set(SamlUrlName, value);
        }

        /// <summary>
        /// Any stored SAML URL makes the entry count as SAML, whatever ProviderId holds.
        /// </summary>
        public bool IsSaml => SamlUrl != null;

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        public bool IsUser => UserId != null;

        public EmailAddress EmailAddress
        {
            get => Get<EmailAddress>(EmailAddressName);
            set => Set(EmailAddressName, value);
        }

        public string Id
        {
            get
            {
                // The provider id wins over UserId. The 20-byte SHA-1 digest of its UTF-8 bytes is
                // encoded by ToBase32IdString, so the same provider always maps to the same key.
                var providerId = ProviderId;
                if (providerId != null)
                {
                    using (var hash = SHA1.Create())
                    {
                        return hash.ComputeHash(Encoding.UTF8.GetBytes(providerId)).ToBase32IdString();
                    }
                }

                return UserId.ToString();
            }
        }

        public override void ArgumentValidate(string context)
        {
            // At least one identity must be present. When a provider id is given, the SAML URL
            // becomes mandatory too, while a lone UserId needs nothing else.
            if (UserId == null && ProviderId == null)
            {
                throw new ArgumentException("SamlUrl or UserId must be set.");
            }

            if (ProviderId != null)
            {
                Argument.IsNotNull(nameof(SamlUrl), SamlUrl);
            }
        }
    }
}
