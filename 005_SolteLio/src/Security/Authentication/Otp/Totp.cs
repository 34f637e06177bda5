using System;
using System.Security.Cryptography;

using SolteLio.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Security.Authentication.Otp
{
    /// <summary>
    /// Gets times based unique numbers.
    /// </summary>
    public static class Totp
    {
        /// <summary>
        /// The maximum allowed number of digits for a TOTP.
        /// </summary>
        public const int MaxDigits = 8;
        /// <summary>
        /// The minimum allowed number of digits for a TOTP.
        /// </summary>
        public const int MinDigits = 6;

        /// <summary>
        /// The recommended period for an OTP value: 30 seconds.
        /// </summary>
        public static readonly TimeSpan DefaultPeriod = TimeSpan.FromSeconds(30);
        /// <summary>
        /// The recommended time-step size is 30 seconds.
        /// </summary>
        public static readonly TimeSpan DefaultStep = TimeSpan.FromSeconds(30);
        /// <summary>
        /// The minimum time-step size: 1 second.
        /// </summary>
        public static readonly TimeSpan MinStep = TimeSpan.FromSeconds(1);
        /// <summary>
        /// The reference epoch or Unix time T0 is midnight UTC of January 1, 1970.
        /// </summary>
        public static readonly DateTimeOffset ReferenceTime = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// Gets a TOTP with the <see cref="HashAlgorithm.SHA1"/> algorithm.
        /// </summary>
        /// <param name="key">The secret shared key between the client and server used by <see cref="HMAC"/> (RFC 2104) to calculate a message authentication code (MAC) over the moving factor.
        /// <para>The recommended key length is 20 octets of arbitrary data (RFC 4226).</para></param>
        /// <param name="time">The moving factor that must be a monotonically increasing counter. Must never be reused. The client and server must be time synchronized (RFC 6238).</param>
        /// <param name="step">The length of time interval to derive the moving factor time-step. The recommended value is 30 seconds.</param>
        /// <param name="digits">The length of the TOTP that must be in the range of <see cref="MinDigits"/> and <see cref="MaxDigits"/>. The recommended length is 8 digits (RFC 4226).</param>
        /// <returns>
        /// The TOTP.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is empty -or- <paramref name="key"/> length is not equal to 20 -or- <paramref name="time"/> is less than <see cref="ReferenceTime"/> -or- <paramref name="step"/> is less than <see cref="MinStep"/>.</exception>
        public static string GenerateSha1([NotNull] Bytes key, DateTimeOffset time, [GreaterThanOrEqualToTimeSpanZero] TimeSpan step, [Bounded(MinDigits, MaxDigits)] int digits)
        {
            Validate.Argument.IsEqualTo(nameof(key) + ".Length", key.Length, 20);
            Validate.Argument.IsGreaterThanOrEqualTo(nameof(time), time, ReferenceTime);
            // A step of at least one second keeps the integer divisor in GetCounter from being
            // zero.
            Validate.Argument.IsGreaterThanOrEqualTo(nameof(step), step, MinStep);

            // The digits bounds of Totp match those of Hotp, so any value accepted here is also
            // accepted there.
            return Hotp.GenerateSha1(key, GetCounter(time, step), digits);
        }

        /// <summary>
        /// Both values are truncated to whole seconds before dividing. For example, 59 seconds past
        /// the epoch with a 30-second step gives counter 1.
        /// </summary>
        private static long GetCounter(DateTimeOffset time, TimeSpan step) => (long)(time - ReferenceTime).TotalSeconds / (long)step.TotalSeconds;

        /// <summary>
        /// Determines whether the provided <paramref name="otp"/> value is valid for a period of <paramref name="period"/> with the <see cref="HashAlgorithm.SHA1"/> algorithm.
        /// </summary>
        /// <param name="otp">The TOTP value.</param>
        /// <param name="period">The period.</param>
        /// <param name="key">The secret shared key between the client and server used by <see cref="HMAC"/> (RFC 2104) to calculate a message authentication code (MAC) over the moving factor.</param>
        /// <param name="time">The moving factor that must be a monotonically increasing counter. Must never be reused. The client and server must be time synchronized (RFC 6238).</param>
        /// <param name="step">The length of time interval to derive the moving factor time-step. The recommended value is 30 seconds.</param>
        /// <param name="digits">The length of the TOTP that must be in the range of <see cref="MinDigits"/> and <see cref="MaxDigits"/>. The recommended length is 8 digits (RFC 4226).</param>
        /// <returns>
        /// <c>true</c> if TOTP <paramref name="otp"/> is valid for a period of <paramref name="period"/>, otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is empty -or- <paramref name="key"/> length is not equal to 20 -or- <paramref name="time"/> is less than <see cref="ReferenceTime"/> -or- <paramref name="step"/> is less than <see cref="MinStep"/>.</exception>
        public static bool IsValidSha1([NotNull] string otp, TimeSpan period, [NotNull] Bytes key, DateTimeOffset time, [GreaterThanOrEqualToTimeSpanZero] TimeSpan step, [Bounded(MinDigits, MaxDigits)] int digits)
        {
            Validate.Argument.IsEqualTo(nameof(key) + ".Length", key.Length, 20);
            Validate.Argument.IsGreaterThanOrEqualTo(nameof(time), time, ReferenceTime);
            Validate.Argument.IsGreaterThanOrEqualTo(nameof(step), step, MinStep);

            long timeSpan = GetCounter(time, step);
            // Period and step are truncated to whole seconds. For example, a 90-second period with
            // a 30-second step accepts 3 steps on either side, and a period shorter than the step
            // accepts only the current step.
            long counterOffSet = (long)period.TotalSeconds / (long)step.TotalSeconds;
            // The start is clamped to 0 because Hotp rejects negative counters.
            long start = Compare.Max<long>(0, (timeSpan - counterOffSet));
            long end = Compare.Min<long>((timeSpan + counterOffSet), long.MaxValue);
            // Every counter in the window is tried, so a larger period means more HMAC
            // computations per check. A code from an earlier step inside the window is accepted
            // again.
            for(long counter = start; counter <= end; counter++)
            {
                // The comparison is ordinal and exact, so a code with surrounding whitespace or
                // missing leading zeros fails.
                if(Hotp.GenerateSha1(key, counter, digits).Equals(otp, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
