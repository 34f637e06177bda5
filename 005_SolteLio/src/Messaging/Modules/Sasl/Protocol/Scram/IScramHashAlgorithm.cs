using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    /// <summary>
    /// Implemented by an object that computes the digest for and message authentication code of a specified hash algorithm.
    /// </summary>
    public interface IScramHashAlgorithm
    {
        /// <summary>
        /// Gets the number of bytes expected in a computed hash value.
        /// </summary>
        int DigestSize { get; }

        /// <summary>
        /// Gets the name of the hash algorithm.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Computes the value of the hash by processing an input array.
        /// </summary>
        /// <param name="input">Array to be hashed.</param>
        /// <param name="offset">Position in the byte array to begin processing.</param>
        /// <param name="count">Number of bytes to be processed.</param>
        /// <returns>The computed hash code.</returns>
        byte[] CalculateDigest([NotNull]byte[] input, int offset, int count);

        /// <summary>
        /// Computes the value of the message authentication code by processing an input array using a key.
        /// </summary>
        /// <param name="key">Key to be used when calculating the MAC.</param>
        /// <param name="input">Array to be calculated.</param>
        /// <param name="offset">Position in the byte array to begin processing.</param>
        /// <param name="count">Number of bytes to be processed.</param>
        /// <returns>The computed hash code.</returns>
        byte[] CalculateHmac([NotNull]byte[] key, [NotNull]byte[] input, int offset, int count);
    }
}
