using System;
using System.Security.Cryptography;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Security.Authentication.Otp
{
    /// <summary>
    /// Gets cryptographically strong unique numbers.
    /// </summary>
    public static class Hotp
    {
        /// <summary>
        /// The maximum allowed number of digits for a HOTP.
        /// </summary>
        public const int MaxDigits = 8;
        /// <summary>
        /// The minimum allowed number of digits for a HOTP.
        /// </summary>
        public const int MinDigits = 6;

        private static string Generate(Bytes key, long counter, int digits, HMAC hmac)
        {
            // The counter is hashed as 8 big-endian bytes, so both sides compute the same MAC
            // whatever the platform byte order.
            byte[] counterBytes = BitConverter.GetBytes(ByteOrderConverter.ToBig(counter));

            hmac.Key = key.ToArray();
            byte[] hashBytes = hmac.ComputeHash(counterBytes);

            // Dynamic truncation uses the low 4 bits of the last byte as an offset from 0 to 15;
            // with a 20-byte SHA1 hash, offset + 3 is at most 18, which stays inside the array.
            int start = hashBytes[hashBytes.Length - 1] & 0x0F;
            // The top bit is masked off so the 31-bit value is never negative, which keeps the
            // modulo result non-negative.
            int result = (((hashBytes[start] & 0x7F) << 24) | ((hashBytes[start + 1] & 0xFF) << 16) | ((hashBytes[start + 2] & 0xFF) << 8) | (hashBytes[start + 3] & 0xFF));
            // With at most 8 digits the divisor is at most 100000000, which fits in an int.
            int length = (int)Math.Pow(10, digits);
            // For example, 1357872921 % 1000000 is 872921, giving the code "872921" for 6 digits.
            int truncatedResult = (result % length);
            // The D format pads with leading zeros so the code always has exactly the requested
            // number of digits, for example 42 becomes "000042".
            return truncatedResult.ToStringInvariant("D" + digits.ToString());
        }

        /// <summary>
        /// Gets a HOTP with the <see cref="HashAlgorithm.SHA1"/> algorithm.
        /// </summary>
        /// <param name="key">The secret shared key between the client and server used by <see cref="HMAC"/> (RFC 2104) to calculate a message authentication code (MAC) over the value of the moving factor (RFC 4226).
        /// <para>The recommended key length is 20 octets of arbitrary data (RFC 4226).</para></param>
        /// <param name="counter">The moving factor that must be a non-negative, monotonically increasing number. Must never be reused (RFC 4226).</param>
        /// <param name="digits">The length of the HOTP that must be in the range of <see cref="MinDigits"/> and <see cref="MaxDigits"/>. The recommended length is 8 digits (RFC 4226).</param>
        /// <returns>
        /// The HOTP.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is empty -or- <paramref name="key"/> length is not equal to 20.</exception>
        public static string GenerateSha1([NotNull] Bytes key, [GreaterThanOrEqualTo(0)] long counter, [Bounded(MinDigits, MaxDigits)] int digits)
        {
            // Only 20-byte keys are accepted, even though HMACSHA1 itself would take other
            // lengths.
            Validate.Argument.IsEqualTo(nameof(key) + ".Length", key.Length, 20);

            using (var hmac = new HMACSHA1())
            {
                return Generate(key, counter, digits, hmac);
            }
        }
    }
}
