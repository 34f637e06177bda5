using System;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using static Validate;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Data exchange element for transmitting a SCRAM user password file.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserPassword : XFragment<XSafeZoneUserPassword>
    {
        /// <summary>
        /// The algorithm name name.
        /// </summary>
        public static readonly XName AlgorithmNameName = "algorithm";

        /// <summary>
        /// The salt name.
        /// </summary>
        public static readonly XName SaltName = "salt";

        /// <summary>
        /// The iteration count name.
        /// </summary>
        public static readonly XName IterationCountName = "iteration-count";

        /// <summary>
        /// The stored key name.
        /// </summary>
        public static readonly XName StoredKeyName = "stored-key";

        /// <summary>
        /// The server key name.
        /// </summary>
        public static readonly XName ServerKeyName = "server-key";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("password");

        /// <summary>
        /// The SASL algorithm name.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string AlgorithmName
        {
            // Copied straight into ScramPassword, so it must be a name that type accepts.
            get => this.Get<string>(AlgorithmNameName);
            set => this.Set(AlgorithmNameName, value);
        }

        /// <summary>
        /// The salt.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string Salt
        {
            // Held as a string exactly as it is transmitted; no encoding or decoding happens here.
            get => this.Get<string>(SaltName);
            set => this.Set(SaltName, value);
        }

        /// <summary>
        /// The iteration count.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public int? IterationCount
        {
            // Nullable only so an absent attribute can be detected. ToScramPassword reads .Value
            // and throws if this is still null.
            get => this.Get<int?>(IterationCountName);
            set => this.Set(IterationCountName, value);
        }

        /// <summary>
        /// The stored key for authentication.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string StoredKey
        {
            // Stored and server keys travel as opaque strings and are passed through to
            // ScramPassword unchanged.
            get => this.Get<string>(StoredKeyName);
            set => this.Set(StoredKeyName, value);
        }

        /// <summary>
        /// The server signing key.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string ServerKey
        {
            get => this.Get<string>(ServerKeyName);
            set => this.Set(ServerKeyName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserPassword"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserPassword"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserPassword(XElement value) => Cast(value);

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public override void ArgumentValidate(string context)
        {
            // All five parts of the password file are required; a missing one would otherwise
            // surface later as a failure inside ToScramPassword.
            Argument.IsNotNull(nameof(this.AlgorithmName), this.AlgorithmName);
            Argument.IsNotNull(nameof(this.Salt), this.Salt);
            Argument.IsNotNull(nameof(this.IterationCount), this.IterationCount);
            Argument.IsNotNull(nameof(this.StoredKey), this.StoredKey);
            Argument.IsNotNull(nameof(this.ServerKey), this.ServerKey);
        }

        /// <summary>
        /// Convert to a SASL SCRAM password.
        /// </summary>
        [NotNull]
        public ScramPassword ToScramPassword()
        {
            // Assumes ArgumentValidate has already passed. A null IterationCount throws
            // InvalidOperationException at .Value.
            return new ScramPassword(this.AlgorithmName, this.Salt, this.IterationCount.Value, this.StoredKey, this.ServerKey);
        }
    }

    /// <summary>
    /// Extensions for the scram password type.
    /// </summary>
    public static class ScramPasswordExtensions
    {
        /// <summary>
        /// Convert a SASL SCRAM password to a user fragment suitable for server communications.
        /// </summary>
        /// <param name="password">The provisioned password file.</param>
        /// <returns>A transport object.</returns>
        [NotNull]
        public static XSafeZoneUserPassword ToSafeZonePassword([NotNull] this ScramPassword password)
        {
            // Reject null here, before any member access, so the failure names the argument.
            Argument.IsNotNull(nameof(password), password);

            // Field-for-field inverse of ToScramPassword, so a password should survive a round
            // trip through both conversions.
            return new XSafeZoneUserPassword
            {
                AlgorithmName = password.AlgorithmName,
                Salt = password.Salt,
                IterationCount = password.IterationCount,
                StoredKey = password.StoredKey,
                ServerKey = password.ServerKey,
            };
        }
    }
}
