/*
 * Registry of the available SCRAM suites; the SHA-1 suite is the only one listed, and it is a
 * single shared instance returned by all three members.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    using System.Collections.Generic;
    using PostSharp.Patterns.Contracts;

    public static class ScramAlgorithmSuites
    {
        public static readonly ScramAlgorithmSuite Sha1 = new ScramAlgorithmSuite(new ScramSha1HashAlgorithm());

        public static IEnumerable<ScramAlgorithmSuite> All
        {
            get
            {
                yield return Sha1;
            }
        }

        public static IEnumerable<string> AllNames
        {
            get
            {
                yield return Sha1.Name;
            }
        }

        public static ScramAlgorithmSuite GetSuite([NotEmpty] string algorithmName)
        {
            ScramAlgorithmSuite result;
            // The match is exact and case-sensitive; any other name returns null, so callers must
            // check the result.
            if (algorithmName == "SCRAM-SHA-1")
            {
                result = Sha1;
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
