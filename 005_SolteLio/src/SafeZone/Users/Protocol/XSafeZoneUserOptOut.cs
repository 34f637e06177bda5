using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Net;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Opts a user out of notifications from schools.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserOptOut : XFragment<XSafeZoneUserOptOut>
    {
        /// <summary>
        /// The element name that should be expressed in JSON.
        /// </summary>
        public const string JName = "szuser_optout";

        /// <summary>
        /// The email address name.
        /// </summary>
        private static readonly XName EmailAddressName = "email";

        /// <summary>
        /// The hashed email name.
        /// </summary>
        private static readonly XName HashedEmailName = "hash";

        /// <summary>
        /// The force name.
        /// </summary>
        private static readonly XName ForceName = "force";

        /// <summary>
        /// The school identifier name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The token name.
        /// </summary>
        private static readonly XName TokenName = "token";

        /// <summary>
        /// The user identifier name.
        /// </summary>
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// The prefixed XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("opt-out");

        /// <summary>
        /// The user's email address.
        /// </summary>
        public EmailAddress EmailAddress
        {
            // Anonymous opt-out identifies the user by this address, so Force only has an effect
            // when it is set. Read and write both use the single "email" name, with no legacy
            // fallback.
            get => this.Get<EmailAddress>(EmailAddressName);
            set => this.Set(EmailAddressName, value);
        }

        /// <summary>
        /// The user's hashed email address.
        /// </summary>
        public string HashedEmail
        {
            // Carried as an opaque string; this class neither computes nor checks the hash.
            get => this.Get<string>(HashedEmailName);
            set => this.Set(HashedEmailName, value);
        }

        /// <summary>
        /// Force the opt-out.
        /// </summary>
        /// <remarks>
        /// NOTE: In the case that anonymous opt-out is requested but no user exists with the
        /// <see cref="EmailAddress"/> supplied, the default behavior is that the service will silently
        /// succeed. Setting this value to True will force an error to occur in this case. There is no
        /// effect when performing a regular opt-out using authentication.
        /// </remarks>
        [PublicAPI]
        public bool? Force
        {
            // Null and false both leave the default silent-success behaviour in place; only true
            // turns an unknown address into an error.
            get => this.Get<bool?>(ForceName);
            set => this.Set(ForceName, value);
        }

        /// <summary>
        /// The server identifier where the user is signed in.
        /// </summary>
        public XServerId SafeZoneId
        {
            // Serialized under the "safezone" attribute even though the summary speaks of the host
            // server.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// Some validation token.
        /// </summary>
        public string Token
        {
            // Opaque to this class; it passes the token through unchanged and never validates it.
            get => this.Get<string>(TokenName);
            set => this.Set(TokenName, value);
        }

        /// <summary>
        /// The unique user identifier.
        /// </summary>
        public XAccountId UserId
        {
            // Null when the request identifies the user only by email or hash.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserOptOut"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserOptOut"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserOptOut(XElement value) => Cast(value);
    }
}
