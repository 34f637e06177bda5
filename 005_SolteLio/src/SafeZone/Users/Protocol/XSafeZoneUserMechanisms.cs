using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Net;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Used to discover the mechanisms a user prefers to use to authenticate.
    /// </summary>
    /// <remarks>
    /// NOTE: Certain codification mechanisms will deviate in behavior during authentication. For instance,
    /// a <see cref="XSafeZoneUserSamlAssociate"/> will require interactive authentication with an SAML provider.
    /// </remarks>
    [PubliclyAccessible]
    public class XSafeZoneUserMechanisms : XFragment<XSafeZoneUserMechanisms>
    {
        /// <summary>
        /// The legacy email address name.
        /// </summary>
        private static readonly XName LegacyEmailAddressName = "alias";

        /// <summary>
        /// The email address name.
        /// </summary>
        private static readonly XName EmailAddressName = "email";

        /// <summary>
        /// The element order for this construct.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XSafeZoneUserMechanism.XName,
        };

        /// <summary>
        /// The exists name.
        /// </summary>
        private static readonly XName ExistsName = "exists";

        /// <summary>
        /// The host identifier name.
        /// </summary>
        private static readonly XName HostIdName = "host";

        /// <summary>
        /// The is disabled name.
        /// </summary>
        private static readonly XName IsDisabledName = "disabled";

        /// <summary>
        /// The pre-registration name.
        /// </summary>
        private static readonly XName IsPreRegisteredName = "pre";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("mechanisms");

        /// <summary>
        /// The user's email address.
        /// </summary>
        [CanBeNull]
        public EmailAddress EmailAddress
        {
            // Reads prefer the current "email" attribute and fall back to the legacy "alias"
            // attribute, so older messages still yield an address. Writes only ever go to "email",
            // so a value read from "alias" and set back moves to the new name.
            get => this.Get<EmailAddress>(EmailAddressName) ?? this.Get<EmailAddress>(LegacyEmailAddressName);
            set => this.Set(EmailAddressName, value);
        }

        /// <summary>
        /// True if the user exists.
        /// </summary>
        [CanBeNull]
        public bool? Exists
        {
            // Null means the attribute is absent, which is distinct from an explicit false.
            // Callers should not treat a missing value as "user does not exist".
            get => this.Get<bool?>(ExistsName);
            set => this.Set(ExistsName, value);
        }

        /// <summary>
        /// The server identifier where the user is signed in.
        /// </summary>
        [CanBeNull]
        public XServerId HostId
        {
            // Null when the message carries no host attribute.
            get => this.Get<XServerId>(HostIdName);
            set => this.Set(HostIdName, value);
        }

        /// <summary>
        /// True if the user is disabled.
        /// </summary>
        [CanBeNull]
        public bool? IsDisabled
        {
            // Tri-state like the other flags: null means not stated, not "enabled".
            get => this.Get<bool?>(IsDisabledName);
            set => this.Set(IsDisabledName, value);
        }

        /// <summary>
        /// True if the user is pre-registered.
        /// </summary>
        [CanBeNull]
        public bool? IsPreRegistered
        {
            // Null means the attribute was not sent, not that the user is fully registered.
            get => this.Get<bool?>(IsPreRegisteredName);
            set => this.Set(IsPreRegisteredName, value);
        }

        /// <summary>
        /// The mechanisms.
        /// </summary>
        [CanBeNull]
        public IEnumerable<XSafeZoneUserMechanism> Mechanisms
        {
            // Child mechanism elements are placed according to ElementOrder. Reading returns every
            // matching child, so a message with no mechanisms gives an empty sequence rather than
            // failing.
            get => this.GetAll<XSafeZoneUserMechanism>();
            set => this.Set(value);
        }
        
        /// <summary>
        /// Create a <see cref="XSafeZoneUserMechanisms"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserMechanisms"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserMechanisms(XElement value) => Cast(value);
    }
}
