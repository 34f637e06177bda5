using PostSharp.Patterns.Contracts;
using System;
using System.Security.Cryptography;

namespace SolteLio.Security.Cryptography {

	/// <summary>Provides additional features to cryptographic random number generators.</summary>
	public static class RandomNumberGeneratorExtensions {

		/// <summary>Generates an array of cryptographically strong random bytes.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <param name="count">The size, in bytes, of the array to create.</param>
		/// <returns>An array of cryptographically strong random bytes.</returns>
		public static byte [] GetBytes ([NotNull] this RandomNumberGenerator rng, [GreaterThanOrEqualTo (0)] int count) {
			// A count of zero gives an empty array; negative counts are rejected by the contract
			// before allocation.
			var buffer = new byte [count];
			rng.GetBytes (buffer);
			return buffer;
		}

		/// <summary>Generates a cryptographically strong (signed) random 16-bit integer.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <returns>A cryptographically strong (signed) random 16-bit integer.</returns>
		public static short GetInt16 ([NotNull] this RandomNumberGenerator rng) {
			// Two random bytes are reinterpreted in machine byte order, so every bit pattern,
			// including negative values, can occur.
			var buffer = rng.GetBytes (sizeof (short));
			var result = BitConverter.ToInt16 (buffer, 0);
			return result;
		}

		/// <summary>Generates a cryptographically strong (signed) random 32-bit integer.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <returns>A cryptographically strong (signed) random 32-bit integer.</returns>
		public static int GetInt32 ([NotNull] this RandomNumberGenerator rng) {
			var buffer = rng.GetBytes (sizeof (int));
			var result = BitConverter.ToInt32 (buffer, 0);
			return result;
		}

		/// <summary>Generates a cryptographically strong (signed) random 64-bit integer.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <returns>A cryptographically strong (signed) random 64-bit integer.</returns>
		public static long GetInt64 ([NotNull] this RandomNumberGenerator rng) {
			var buffer = rng.GetBytes (sizeof (long));
			var result = BitConverter.ToInt64 (buffer, 0);
			return result;
		}

		/// <summary>Generates a cryptographically strong non-negative random integer that is less than the specified maximum.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <param name="maxValue">The exclusive upper bound of the random number to be generated. Must be greater than or equal to <code>Zero</code>.</param>
		/// <returns>A cryptographically strong non-negative random integer that is less than the specified maximum.</returns>
		public static int Next ([NotNull] this RandomNumberGenerator rng, [GreaterThanOrEqualTo (0)] int maxValue) {
			// Sample is below one, so the product truncates into 0 to maxValue minus one; maxValue
			// of zero always yields zero.
			var next = (int) (rng.Sample () * maxValue);
			return next;
		}

		/// <summary>Returns a cryptographically strong floating-point number greater than or equal to <code>Zero</code> and less than <code>One</code>.</summary>
		/// <param name="rng">Cryptographic random number generator instance.</param>
		/// <returns>A cryptographically strong floating-point number that is greater than or equal to <code>Zero</code>, and less than <code>One</code>.</returns>
		public static double Sample ([NotNull] this RandomNumberGenerator rng)
			=> Math.Abs (rng.GetInt64 ()) / (double) long.MaxValue;
	}
}
