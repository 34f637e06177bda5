/*
 * Whole-array overloads of the two IScramHashAlgorithm operations: each checks every argument for
 * null, then calls the ranged interface method with offset 0 and the full input length.
 */
using static Validate;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    public static class IScramHashAlgorithmExtensions
    {
        public static byte[] CalculateDigest([NotNull] this IScramHashAlgorithm algorithm, [NotNull] byte[] input)
        {
            Argument.IsNotNull(nameof(algorithm), algorithm);
            Argument.IsNotNull(nameof(input), input);

            return algorithm.CalculateDigest(input, 0, input.Length);
        }

        public static byte[] CalculateHmac([NotNull] this IScramHashAlgorithm algorithm, [NotNull] byte[] key,
            [NotNull] byte[] input)
        {
            Argument.IsNotNull(nameof(algorithm), algorithm);
            Argument.IsNotNull(nameof(key), key);
            Argument.IsNotNull(nameof(input), input);

            // Only the input is ranged; the key is passed whole, so a 32-byte input hashes bytes 0
            // through 31.
            return algorithm.CalculateHmac(key, input, 0, input.Length);
        }
    }
}
