using PostSharp.Patterns.Threading;
using System.Security.Cryptography;

namespace SolteLio.Security.Cryptography {
	/// <summary>Implements a cryptographic random number generator (RNG) that uses the BouncyCastle secure random implementation.</summary>
	[Reentrant]
	public class SecureRandomNumberGenerator : RandomNumberGenerator {
		/// <summary>
		/// Each generator owns its own SecureRandom instance; GetBytes forwards to it and fills the
		/// whole array.
		/// </summary>
		private readonly Org.BouncyCastle.Security.SecureRandom _secureRandom = new Org.BouncyCastle.Security.SecureRandom ();

		/// <summary>Fills an array of bytes with a cryptographically strong random sequence of values.</summary>
		/// <param name="data">An array to fill with cryptographically strong random bytes.</param>
		public override void GetBytes (byte [] data) => _secureRandom.NextBytes (data);
	}
}
