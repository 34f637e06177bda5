using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Revoke a user role.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserRevokeRole : XFragment<XSafeZoneUserRevokeRole>
    {
        /// <summary>
        /// The role name.
        /// </summary>
        private static readonly XName RoleName = "role";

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
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("revoke");

        /// <summary>
        /// The role.
        /// </summary>
        [CanBeNull]
        public string Role
        {
            // Free-form string. Nothing here checks it against a known set of roles.
            get => this.Get<string>(RoleName);
            set => this.Set(RoleName, value);
        }

        /// <summary>
        /// The school identifier.
        /// </summary>
        [CanBeNull]
        public XServerId SafeZoneId
        {
            // Like UserId, this is not validated in this class.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The user identifier.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId
        {
            // May be null at this level; no validation is performed for revoke.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserRevokeRole"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserRevokeRole"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserRevokeRole(XElement value) => Cast(value);
    }
}
