namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram;

using System;
using System.Security.Cryptography;

/// <summary>
/// Represents a hashing algorithm used by SCRAM-SHA1.
/// </summary>
public class ScramSha1HashAlgorithm: IScramHashAlgorithm {
  /// <summary>
  /// The size is computed once per process from a throwaway SHA-1 instance rather than on every
  /// DigestSize call.
  /// </summary>
  private static readonly int DigestSizeField = GetDigestSize();

  /// <summary>
  /// Gets the name of the hashing algorithm.
  /// </summary>
  public string Name => "SHA-1";

  /// <summary>
  /// Gets the size of the digest.
  /// </summary>
  public int DigestSize => DigestSizeField;

  /// <summary>
  /// Calculates the digest over the specified input.
  /// </summary>
  /// <param name="input">The input data to hash.</param>
  /// <param name="offset">The starting offset in the input buffer.</param>
  /// <param name="count">The number of bytes of input data to use in the calculation.</param>
  /// <returns>
  /// The message digest.
  /// </returns>
  /// <exception cref="System.ArgumentNullException"><paramref name="input"/> is <see langword="null"/>.</exception>
  /// <exception cref="System.ArgumentException">The combination of <paramref name="offset"/> and <paramref name="count"/> specify a buffer overflow or underflow.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="offset"/> is negative.
  /// -- or --
  /// <paramref name="count"/> is negative.</exception>
  public byte[] CalculateDigest([NotNull] byte[] input, int offset, int count) {
    // A new SHA-1 instance is made and disposed per call, so concurrent callers never share
    // hashing state.
    using (var digest = SHA1.Create()) {
      return digest.ComputeHash(input, offset, count);
    }
  }

  /// <summary>
  /// Calculates the hashed message authentication code (HMAC) of the specified input.
  /// </summary>
  /// <param name="key">The shared secret key.</param>
  /// <param name="input">The input data to hash.</param>
  /// <param name="offset">The starting offset in the input buffer.</param>
  /// <param name="count">The number of bytes of input data to use in the calculation.</param>
  /// <returns>
  /// The message authentication code.
  /// </returns>
  /// <exception cref="System.ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.
  /// -or-
  /// <paramref name="input"/> is <see langword="null"/>.</exception>
  /// <exception cref="System.ArgumentException">The combination of <paramref name="offset"/> and <paramref name="count"/> specify a buffer overflow or underflow.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="offset"/> is negative.
  /// -- or --
  /// <paramref name="count"/> is negative.</exception>
  public byte[] CalculateHmac([NotNull] byte[] key, [NotNull] byte[] input, int offset, int count) {
    // The key goes straight to HMACSHA1, which hashes keys longer than the block size first; for
    // SHA-1 the block is 64 bytes.
    using (var hmac = new HMACSHA1(key)) {
      return hmac.ComputeHash(input, offset, count);
    }
  }

  private static int GetDigestSize() {
    using (var digest = SHA1.Create()) {
      // HashSize is given in bits; for SHA-1 it is 160, so this returns 20 bytes.
      return digest.HashSize / 8;
    }
  }
}
