/*
 * Turns a plain password into a SCRAM credential record for a given suite, using
 * DefaultIterationCount when no count is given. The full CreatePassword overload draws a salt,
 * salts the password, derives the client and server keys and hashes the client key into the stored
 * key; the CreateSecrets overloads wrap that record for the given id.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    using PostSharp.Patterns.Contracts;

    public static class ScramAlgorithmSuiteExtensions
    {
        public static XSaslSecrets CreateSecrets(
            [NotNull] this ScramAlgorithmSuite suite,
            [NotNull] string id,
            [NotEmpty] string password)
        {
            var result = suite.CreatePassword(password, ScramAlgorithmSuite.DefaultIterationCount).ToSecrets(id);

            return result;
        }

        public static XSaslSecrets CreateSecrets(
            [NotNull] this ScramAlgorithmSuite suite,
            [NotNull] string id,
            [NotEmpty] string password,
            [GreaterThan(0)] int iterationCount)
        {
            var result = suite.CreatePassword(password, iterationCount).ToSecrets(id);

            return result;
        }

        public static ScramPassword CreatePassword(
            [NotNull] this ScramAlgorithmSuite suite,
            [NotEmpty] string password)
        {
            var result = suite.CreatePassword(password, ScramAlgorithmSuite.DefaultIterationCount);

            return result;
        }

        public static ScramPassword CreatePassword(
            [NotNull] this ScramAlgorithmSuite suite,
            [NotEmpty] string password,
            [GreaterThan(0)] int iterationCount)
        {
            // Each call draws a new random salt, so the same password gives a different record
            // every time.
            var salt = suite.GenerateSalt();
            var saltedPassword = suite.CalculateSaltedPassword(password, salt, iterationCount);
            var clientKey = suite.CalculateClientKey(saltedPassword);
            var storedKey = suite.CalculateStoredKey(clientKey);
            var serverKey = suite.CalculateServerKey(saltedPassword);

            // The record keeps the salt, count, stored key and server key; the salted password and
            // client key are not kept.
            var result = new ScramPassword(suite.Name, salt, iterationCount, storedKey, serverKey);

            return result;
        }
    }
}
