/*
 * Looks up certificates in X509 stores by thumbprint and builds a certificate's chain. Both lookup
 * methods search the store locations in the order given and return the first match from the first
 * location that has one, or null when no location matches. They differ only in whether
 * certificates that fail validation can still match. Each store is opened read-only and disposed
 * before the next location is tried.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Security.Cryptography.X509Certificates
{
    /// <summary>
    /// Contains helper methods for <see cref="X509Store"/>.
    /// </summary>
    public static class X509StoreEx
    {
        /// <summary>
        /// Gets the certificate with the provided <paramref name="thumbprint"/> from the store.
        /// </summary>
        public static X509Certificate2 FindCertificateByThumbprint([NotEmpty] string thumbprint, StoreName storeName, [NotEmpty] params StoreLocation[] storeLocations)
        {
            foreach (var storeLocation in storeLocations)
            {
                using (var store = new X509Store(storeName, storeLocation))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Passing false for validOnly lets expired or untrusted certificates still
                    // match.
                    var certificates = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);

                    if (certificates.Count > 0)
                    {
                        // When one location holds several matches, only the first in the
                        // collection is returned.
                        return certificates[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the certificate chain for the provided <paramref name="certificate"/>.
        /// </summary>
        public static IEnumerable<X509Certificate2> FindCertificateChain([NotNull] X509Certificate2 certificate)
        {
            using (var chain = new X509Chain())
            {
                // Revocation is not checked, so a revoked certificate does not stop the chain from
                // being built.
                chain.ChainPolicy = new X509ChainPolicy
                {
                    RevocationMode = X509RevocationMode.NoCheck,
                    RevocationFlag = X509RevocationFlag.ExcludeRoot
                };

                // The Boolean result of Build is not used, so the elements are returned whether or
                // not the chain validated.
                chain.Build(certificate);

                // Elements run from the given certificate toward its root.
                return chain.ChainElements.Cast<X509ChainElement>().Select(x => x.Certificate);
            }
        }

        /// <summary>
        /// Gets a valid <see cref="X509Certificate2"/> with the provided <paramref name="thumbprint"/> from the <see cref="X509Store"/>.
        /// </summary>
        public static X509Certificate2 FindValidCertificateByThumbprint([NotEmpty] string thumbprint, StoreName storeName, [NotEmpty] params StoreLocation[] storeLocations)
        {
            foreach (var storeLocation in storeLocations)
            {
                using (var store = new X509Store(storeName, storeLocation))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Passing true for validOnly keeps only certificates that pass validation.
                    var certificates = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, true);

                    if (certificates.Count > 0)
                    {
                        return certificates[0];
                    }
                }
            }

            return null;
        }
    }
}
