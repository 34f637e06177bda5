/*
 * Caches the device's trusted CA certificates from AndroidCAStore as .NET certificates keyed by
 * decoded subject name. GetCertificateChain uses that cache to walk issuer names upward from a
 * certificate. The cache is filled once in the static constructor; if loading throws a
 * KeyStoreException or CertificateException, it stays empty and every chain comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Util;
using Java.Security;
using Java.Security.Cert;
using Java.Security.Spec;
using Java.Util;

namespace SolteLio.Security
{
    /// <summary>
    /// Provides access to the Android <see cref="KeyStore"/>.
    /// </summary>
    public static class KeyStoreEx
    {
        /// <summary>
        /// Keyed by subject name only, so when two CA certificates share a subject, the later one
        /// in alias order replaces the earlier.
        /// </summary>
        private static readonly Dictionary<string, System.Security.Cryptography.X509Certificates.X509Certificate2> RootCertificates;

        static KeyStoreEx()
        {
            RootCertificates = new Dictionary<string, System.Security.Cryptography.X509Certificates.X509Certificate2>();

            try
            {
                using var keyStore = KeyStore.GetInstance("AndroidCAStore");
             
                // This store is loaded without a stream or password.
                keyStore.Load(null);

                var aliases = keyStore.Aliases().AsEnumerable().Cast<Java.Lang.String>().ToArray();
                var certificates = aliases.Select(d => keyStore.GetCertificate(d.ToString())).ToArray();
                // A null encoding is replaced by an empty array before conversion.
                var x509certificates = certificates.Select(d => new System.Security.Cryptography.X509Certificates.X509Certificate2(d.GetEncoded() ?? Array.Empty<byte>())).ToArray();

                foreach (var certificate in x509certificates)
                {
                    RootCertificates[certificate.SubjectName.Decode(System.Security.Cryptography.X509Certificates.X500DistinguishedNameFlags.None)] = certificate;
                }
            }
            catch (KeyStoreException)
            {
            }
            catch (CertificateException)
            {
            }
        }

        /// <summary>
        /// Gets the certificate chain for the specified certificate.
        /// </summary>
        /// <param name="certificate">The certificate of interest.</param>
        /// <returns>The certificate chain.</returns>
        /// <remarks>https://www.codeproject.com/Articles/1229298/Building-Your-Own-X-Certificate-Chain</remarks>
        public static IEnumerable<System.Security.Cryptography.X509Certificates.X509Certificate2> GetCertificateChain([NotNull] this System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            // Yields the issuers above the given certificate, not the certificate itself. Links
            // are matched by name only, and a walk stops when an issuer is missing from the cache
            // or is self-signed. For example, a leaf whose issuer name equals a cached self-signed
            // root's subject yields just that root.
            var current = certificate;

            // An intermediate not present in the CA store ends the walk here, so the chain may
            // stop short of a root.
            while (RootCertificates.TryGetValue(current.IssuerName.Decode(System.Security.Cryptography.X509Certificates.X500DistinguishedNameFlags.None), out var issuer))
            {
                yield return issuer;

                // A self-signed root names itself as issuer; stopping here keeps the lookup from
                // yielding it forever.
                if (issuer.IssuerName.Decode(System.Security.Cryptography.X509Certificates.X500DistinguishedNameFlags.None) == issuer.SubjectName.Decode(System.Security.Cryptography.X509Certificates.X500DistinguishedNameFlags.None))
                {
                    yield break;
                }

                current = issuer;
            }
        }
    }
}
