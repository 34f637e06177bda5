/*
 * Holds client-side TLS stream options on top of the shared settings: the target host, the offered
 * cipher suites and compression methods, the client certificates and the trusted certificates.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    [Sealable]
    public class TlsClientStreamSettings : TlsStreamSettings
    {
        TlsCipherSuite[] _cipherSuites;
        IEnumerable<X509Certificate2> _clientCertificates;
        ITlsCompression[] _compressionMethods;
        IEnumerable<X509Certificate2> _trustedCertificates;

        public TlsClientStreamSettings([NotNull] string targetHost, [NotNull] Stream innerStream)
            : base(innerStream)
        {
            // By default only ECDHE suites with RSA are offered, listed with GCM before CBC and,
            // within each, AES-256 before AES-128; the only compression method is the null one.
            _cipherSuites = new[]
            {
                TlsCipherSuite.EcdheRsaWithAes256GcmSha384,
                TlsCipherSuite.EcdheRsaWithAes128GcmSha256,
                TlsCipherSuite.EcdheRsaWithAes256CbcSha384,
                TlsCipherSuite.EcdheRsaWithAes128CbcSha256
            };
            _clientCertificates = Enumerable.Empty<X509Certificate2>();
            _compressionMethods = new[] { TlsCompression.Null };
            _trustedCertificates = Enumerable.Empty<X509Certificate2>();

            TargetHost = targetHost;
        }

        [NotNull]
        public IEnumerable<TlsCipherSuite> CipherSuites
        {
            get => _cipherSuites;
            // The setter copies the sequence into an array, so later changes to the caller's
            // collection are not seen; the NotNull contract rejects a null value.
            set => _cipherSuites = value.ToArray();
        }

        public IEnumerable<X509Certificate2> ClientCertificates
        {
            get => _clientCertificates;
            // Null is replaced with an empty sequence, so readers never get null; unlike the
            // array-backed properties, the sequence is stored as given and not copied.
            set => _clientCertificates = value ?? Enumerable.Empty<X509Certificate2>();
        }

        [NotNull]
        public IEnumerable<ITlsCompression> CompressionMethods
        {
            get => _compressionMethods;
            set => _compressionMethods = value.ToArray();
        }

        public string TargetHost { get; }

        public IEnumerable<X509Certificate2> TrustedCertificates
        {
            get => _trustedCertificates;
            set => _trustedCertificates = value ?? Enumerable.Empty<X509Certificate2>();
        }
    }
}
