using SolteLio.Diagnostics;
using Microsoft.Extensions.Logging;
using PostSharp.Patterns.Contracts;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Security.Cryptography.X509Certificates {

	/// <summary>Provides additional features to X.509 certificate instances.</summary>
	public static class X509Certificate2Ex {
		/// <summary>
		/// The default reads the key with the platform GetRSAPublicKey, which gives null when the
		/// certificate has no RSA key.
		/// </summary>
		private static Func<X509Certificate2, RSA> _getRSAPublicKeyFunction = x => x.GetRSAPublicKey ();

		/// <summary>Gets or sets the function, which returns RSA public key of the given certificate.</summary>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="value" /> is null.</exception>
		[NotNull]
		public static Func<X509Certificate2, RSA> GetRSAPublicKeyFunction {
			get => _getRSAPublicKeyFunction;

			// These argument exceptions are logged at Debug level rather than as failures.
			[TraceIgnore (typeof (ArgumentException), LogLevel.Debug)]
			[TraceIgnore (typeof (ArgumentNullException), LogLevel.Debug)]
			set => _getRSAPublicKeyFunction = value ?? throw new ArgumentNullException (nameof (value));
		}

		/// <summary>Returns RSA public key of the given certificate.</summary>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="certificate" /> is null.</exception>
		public static RSA GetRSAPublicKey ([NotNull] X509Certificate2 certificate) => GetRSAPublicKeyFunction (certificate);
	}
}
