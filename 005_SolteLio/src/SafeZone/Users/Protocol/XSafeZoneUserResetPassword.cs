using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Net;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Allows the requester to initiate a password-reset workflow.
    /// </summary>
    /// <remarks>
    /// NOTE: Unlike other safe-zone services, this service does *not* require authentication.
    /// </remarks>
    [PubliclyAccessible]
    public class XSafeZoneUserResetPassword : XFragment<XSafeZoneUserResetPassword>
    {
        /// <summary>
        /// The email address name.
        /// </summary>
        private static readonly XName EmailAddressName = "email";

        /// <summary>
        /// The safe zone name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("reset-password");

        /// <summary>
        /// The user's email address.
        /// </summary>
        [NotNull]
        public EmailAddress EmailAddress
        {
            // The only input to a request that needs no authentication, so it must be present;
            // ArgumentValidate checks that.
            get => this.Get<EmailAddress>(EmailAddressName);
            set => this.Set(EmailAddressName, value);
        }

        /// <summary>
        /// The safe zone the request is addressed to, if any.
        /// </summary>
        public XServerId SafeZoneId
        {
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserResetPassword"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserResetPassword"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserResetPassword(XElement value) => Cast(value);

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public override void ArgumentValidate(string context)
        {
            // Checks presence only, not the address format.
            Argument.IsNotNull(nameof(this.EmailAddress), this.EmailAddress);
        }
    }
}
