using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Protect a user from purging.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserProtect : XFragment<XSafeZoneUserProtect>
    {
        /// <summary>
        /// The school name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The user name.
        /// </summary>
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("protect");

        /// <summary>
        /// The school identifier.
        /// </summary>
        [CanBeNull]
        public XServerId SafeZoneId
        {
            // Nothing in this class validates it. Both identifiers may be null at this level.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The user identifier.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId
        {
            // Like SafeZoneId, this is not validated here; whatever handles the message decides
            // whether it is required.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserProtect"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserProtect"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserProtect(XElement value) => Cast(value);
    }
}
