/*
 * Builds SCRAM credentials for SafeZone users from one shared algorithm suite. CreateSecrets
 * derives SASL secrets from a user ID and password. CreatePassword produces a storable record of
 * salt, iteration count and derived keys, and the password itself is not kept.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using SolteLio.SafeZone.Users.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Domain
{
    public static class SafeZoneUserPassword
    {
        public static readonly ScramAlgorithmSuite DefaultSuite = ScramAlgorithmSuites.Sha1;

        public static XSaslSecrets CreateSecrets([NotNull]XAccountId userId, [NotEmpty]string password)
        {
            return DefaultSuite.CreateSecrets((string)(XId)userId, password);
        }

        public static XSafeZoneUserPassword CreatePassword([NotEmpty]string password)
        {
            var salt = DefaultSuite.GenerateSalt();
            // The 4096 here must equal the IterationCount stored below, or a later check would
            // derive different keys from the same password.
            var hash = DefaultSuite.CalculateSaltedPassword(password, salt, 4096);
            var serverKey = DefaultSuite.CalculateServerKey(hash);
            var clientKey = DefaultSuite.CalculateClientKey(hash);
            // Only this hash of the client key goes into the record; the client key itself is not
            // stored.
            var storedKey = DefaultSuite.CalculateStoredKey(clientKey);

            return new XSafeZoneUserPassword
            {
                AlgorithmName = DefaultSuite.Name,
                IterationCount = 4096,
                Salt = salt,
                ServerKey = serverKey,
                StoredKey = storedKey,
            };
        }
    }
}
