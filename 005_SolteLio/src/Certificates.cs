/*
 * Loads two certificates from embedded resources once, in the static constructor. It also gives a
 * TLS remote-certificate validation callback that accepts a chain whose only fault is an untrusted
 * root equal byte for byte to the embedded authority.
 */
namespace SolteLio
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Security;
	using System.Reflection;
	using System.Security.Cryptography.X509Certificates;

	using PostSharp.Patterns.Contracts;

	using ICSharpCode.SharpZipLib.Zip;

	using SolteLio.Annotations;
	using SolteLio.Reflection;

	public static class Certificates
	{
		public static readonly X509Certificate2 SafeZoneAuthority;
		public static readonly X509Certificate2 SafeZoneSms;

		static Certificates()
		{
			SafeZoneAuthority = new X509Certificate2(typeof(Certificates).GetTypeInfo().Assembly.GetManifestResourceBytes("SolteLio.SafeZone.Authority.cer").ToArray());
			SafeZoneSms = new X509Certificate2(typeof(Certificates).GetTypeInfo().Assembly.GetManifestResourceBytes("SolteLio.SafeZone.SMS.cer").ToArray());
		}

		public static IEnumerable<X509Certificate2> SafeZoneAuthorities
		{
			get
			{
				yield return SafeZoneAuthority;
			}
		}

		public static bool ValidateSafeZoneCertificate([NotNull] X509Certificate certificate, [NotNull] X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// Any other error combination, such as a name mismatch or mixed flags, falls through
			// to false.
			if (sslPolicyErrors == SslPolicyErrors.None) return true;
			if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
			{
				var success = true;
				foreach (var element in chain.ChainElements)
				{
					foreach (var status in element.ChainElementStatus ?? Enumerable.Empty<X509ChainStatus>())
					{
						if (status.Status == X509ChainStatusFlags.UntrustedRoot)
						{
							// An UntrustedRoot status is forgiven only when that element's raw
							// certificate bytes match an authority; any other status that is not
							// NoError, on any element, rejects the chain.
							if (SafeZoneAuthorities.Any(x => element.Certificate.RawData.SequenceEqual(x.RawData))) continue;
						}
						if (status.Status != X509ChainStatusFlags.NoError)
						{
							success = false;
							break;
						}
					}
					if (!success) break;
				}
				if (success) return true;
			}
			return false;
		}
	}
}
