using SolteLio.Diagnostics;
using Org.BouncyCastle.X509;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using X509Certificate = System.Security.Cryptography.X509Certificates.X509Certificate;

namespace SolteLio.Security.Cryptography.X509Certificates {

	/// <summary>Provides additional features to X.509 certificate instances.</summary>
	[TraceAsync]
	public static class X509CertificateExtensions {

		/// <summary>Retrieves the DNS subject alternative names specified in the current X.509 certificate.</summary>
		/// <param name="certificate">X.509 certifcate.</param>
		public static IEnumerable<string> GetDnsSubjectAlternativeNames ([NotNull] this X509Certificate certificate) {
			// Tag 2 is dNSName in the X.509 GeneralName choice.
			const int subjectAlternativeNamesType_dns = 2;
			var parser = new X509CertificateParser ();
			// The certificate is re-read from its DER export with BouncyCastle to reach its
			// alternative names.
			var bouncyCastleCertificate = parser.ReadCertificate (certificate.Export (X509ContentType.Cert));
			// A certificate without the extension yields null, which becomes an empty sequence.
			var subjectAlternativeNames = bouncyCastleCertificate.GetSubjectAlternativeNames () ?? Array.Empty<IList<object>> ();
			foreach (IList altName in subjectAlternativeNames) {
				// Each entry is a list holding the name type first and its value second.
				var type = (int) altName [0];
				if (type == subjectAlternativeNamesType_dns)
					yield return (string) altName [1];
			}

		}

		/// <summary>Retrieves the iP address subject alternative names specified in the current X.509 certificate.</summary>
		/// <param name="certificate">X.509 certifcate.</param>
		public static IEnumerable<IPAddress> GetIPAddressSubjectAlternativeNames ([NotNull] this X509Certificate certificate) {
			// Tag 7 is iPAddress in the X.509 GeneralName choice.
			const int subjectAlternativeNamesType_ip = 7;
			var parser = new X509CertificateParser ();
			// Parsing happens lazily, on the first enumeration, because this is an iterator
			// method.
			var bouncyCastleCertificate = parser.ReadCertificate (certificate.Export (X509ContentType.Cert));
			var subjectAlternativeNames = bouncyCastleCertificate.GetSubjectAlternativeNames () ?? Array.Empty<IList<object>> ();
			foreach (IList altName in subjectAlternativeNames) {
				var type = (int) altName [0];
				if (type == subjectAlternativeNamesType_ip)
					// The IP address can be formed in various ways.
					// Eg IPv6 addresses could be formed in fully-collapsed, partial-collapse, or fully-expanded formats
					// This method normalises the representation of IP Address objects, using the IPAddress.Parse method
					yield return IPAddress.Parse ((string) altName [1]);
			}
		}
	}
}
