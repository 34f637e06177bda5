using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Restore a user.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserRestore : XFragment<XSafeZoneUserRestore>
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
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("restore");

        /// <summary>
        /// The school identifier.
        /// </summary>
        [CanBeNull]
        public XServerId SafeZoneId
        {
            // Unvalidated at this level, unlike purge, which does require its identifiers.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The user identifier.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId
        {
            // May be null at this level; no validation is performed for restore.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserRestore"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserRestore"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserRestore(XElement value) => Cast(value);
    }
}
