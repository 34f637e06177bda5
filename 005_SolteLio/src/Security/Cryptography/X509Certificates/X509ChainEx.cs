using SolteLio.Diagnostics;
using Microsoft.Extensions.Logging;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Security.Cryptography.X509Certificates {

	/// <summary>Provides additional features to <code>X509Chain</code> and <code>X509Certificate2</code> class instances.</summary>
	public static class X509ChainEx {
		/// <summary>
		/// The default returns no parents, so callers get an empty chain until a function is set.
		/// </summary>
		public static readonly Func<X509Certificate2, IEnumerable<X509Certificate2>> DefaultGetCertificateChainFunction = _ => Enumerable.Empty<X509Certificate2> ();
		private static Func<X509Certificate2, IEnumerable<X509Certificate2>> _getCertificateChainFunction = DefaultGetCertificateChainFunction;

		/// <summary>Gets or sets the function, which retrieves certificate's parent certificates.</summary>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="value" /> is null.</exception>
		[NotNull]
		public static Func<X509Certificate2, IEnumerable<X509Certificate2>> GetCertificateChainFunction {
			// Never null: the setter rejects null and the field starts at the default.
			get => _getCertificateChainFunction;

			[TraceIgnore (typeof (ArgumentException), LogLevel.Debug)]
			[TraceIgnore (typeof (ArgumentNullException), LogLevel.Debug)]
			set => _getCertificateChainFunction = value ?? throw new ArgumentNullException (nameof (value));
		}
	}
}
