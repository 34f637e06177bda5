using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Associate a new SAML provider to a user.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserSamlAssociate : XFragment<XSafeZoneUserSamlAssociate>
    {
        /// <summary>
        /// The provider name.
        /// </summary>
        private static readonly XName ProviderIdName = "idp";

        /// <summary>
        /// The user's NameID name.
        /// </summary>
        private static readonly XName ProviderUserIdName = "idp-user";
        
        /// <summary>
        /// The school name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";
        
        /// <summary>
        /// The service name.
        /// </summary>
        [Legacy("Use " + nameof(SafeZoneIdName))]
        private static readonly XName ServiceIdName = "service";

        /// <summary>
        /// The token name.
        /// </summary>
        private static readonly XName TokenName = "token";

        /// <summary>
        /// The user name.
        /// </summary>
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// The replace name.
        /// </summary>
        private static readonly XName ReplaceExistingName = "replace";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("saml-associate");

        /// <summary>
        /// The provider identifier.
        /// </summary>
        [NotNull]
        public string ProviderId
        {
            // Marked NotNull, but the class has no ArgumentValidate, so absence is only caught
            // further along.
            get => this.Get<string>(ProviderIdName);
            set => this.Set(ProviderIdName, value);
        }

        /// <summary>
        /// The user's NameID attribute from the provider.
        /// </summary>
        [NotNull]
        public string ProviderUserId
        {
            // The provider's NameID value, carried verbatim.
            get => this.Get<string>(ProviderUserIdName);
            set => this.Set(ProviderUserIdName, value);
        }

        /// <summary>
        /// The safezone identifier.
        /// </summary>
        [NotNull]
        public XServerId SafeZoneId
        {
            // Reads prefer "safezone" and fall back to the legacy "service" attribute. Writes only
            // ever use "safezone", so setting a value never clears an old "service" attribute.
            get => this.Get<XServerId>(SafeZoneIdName) ?? this.Get<XServerId>(ServiceIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The token.
        /// </summary>
        [CanBeNull]
        public string Token
        {
            // Opaque value passed through unchanged.
            get => this.Get<string>(TokenName);
            set => this.Set(TokenName, value);
        }

        /// <summary>
        /// The intended recipient user identifier.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId
        {
            // Optional; null means no recipient user is named.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// True to replace one of the existing associations.
        /// </summary>
        [CanBeNull]
        public bool? ReplaceExisting
        {
            // Null and false are both sent as "not replacing"; only true asks to replace an
            // existing association.
            get => this.Get<bool?>(ReplaceExistingName);
            set => this.Set(ReplaceExistingName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserSamlAssociate"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserSamlAssociate"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserSamlAssociate(XElement value) => Cast(value);
    }
}
