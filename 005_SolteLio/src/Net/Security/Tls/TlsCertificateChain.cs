using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS Certificate Chain handshake event.
    /// </summary>
    public class TlsCertificateChain
    {
        /// <summary>
        /// Each certificate and the whole list are limited to what a three-byte length prefix can
        /// hold, 16,777,215 bytes.
        /// </summary>
        public const int MaxCertificateLength = (1 << 24) - 1;
        public const int MaxLength = (1 << 24) - 1;

        public static readonly int CertificateVectorLength;
        public static readonly TlsCertificateChain Empty;
        public static readonly int VectorLength;

        static TlsCertificateChain()
        {
            // Width in bytes of the length prefix in front of each certificate.
            CertificateVectorLength = TlsVectors.GetVariableLength(MaxCertificateLength);
            Empty = new TlsCertificateChain(new X509Certificate2[0]);
            VectorLength = TlsVectors.GetVariableLength(MaxLength);
        }

        private readonly X509Certificate2[] _certificates;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateChain"/> class from a stored TLS
        /// handshake.
        /// </summary>
        /// <param name="handshake">The TLS handshake.</param>
        public static TlsCertificateChain FromHandshake([NotNull] TlsHandshake handshake)
        {
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.Certificate);

            using (var reader = handshake.Body.CreateReader())
                return new TlsCertificateChain(reader);
        }

        private TlsCertificateChain(BinaryReader reader)
        {
            var lengthRemaining = reader.ReadVectorLength(MaxLength);
            var certificates = new List<X509Certificate2>();
            // Each pass subtracts the certificate's prefix and body; a list length that does not
            // match the sum of its entries can leave the remainder negative, which simply ends the
            // loop.
            while (lengthRemaining > 0)
            {
                var length = reader.ReadVectorLength(MaxCertificateLength);
                var certificate = new X509Certificate2(
                    reader.ReadBytes(length));

                certificates.Add(certificate);

                lengthRemaining -= CertificateVectorLength + length;
            }

            _certificates = certificates.ToArray();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateChain"/> class.
        /// </summary>
        /// <param name="certificates">
        /// The certificates in the chain.
        /// </param>
        public TlsCertificateChain(params X509Certificate2[] certificates)
            : this((IEnumerable<X509Certificate2>)certificates)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateChain"/> class.
        /// </summary>
        /// <param name="certificates">
        /// The certificates in the chain.
        /// </param>
        public TlsCertificateChain([NotNull] IEnumerable<X509Certificate2> certificates)
        {
            _certificates = certificates.ToArray();
        }

        /// <summary>
        /// The certificates in the chain.
        /// </summary>
        public IEnumerable<X509Certificate2> Certificates => _certificates;

        /// <summary>
        /// The length of the TLS Certificate Chain handshake event's body, in bytes.
        /// </summary>
        public int Length => VectorLength +
            _certificates.Sum(x => CertificateVectorLength + x.Export(X509ContentType.Cert).Length);

        /// <summary>
        /// Constructs a TLS handshake event to represent the TLS Certificate Chain for transmission over a
        /// network.
        /// </summary>
        /// <returns>
        /// A TLS handshake event to represent the TLS certificate chain, for transmission over a
        /// network.
        /// </returns>
        public TlsHandshake ToHandshake()
        {
            using (var stream = new BytesMemoryStream(Length))
            using (var writer = new BytesBinaryWriter(stream))
            {
                // The outer length excludes its own prefix, unlike Length, which includes it.
                writer.WriteVectorLength(
                    _certificates.Sum(x => CertificateVectorLength + x.Export(X509ContentType.Cert).Length),
                    MaxLength);
                foreach (var certificate in _certificates)
                    writer.WriteVector(
                        certificate.Export(X509ContentType.Cert),
                        MaxCertificateLength);

                return new TlsHandshake(
                    TlsHandshakeType.Certificate,
                    Bytes.Read(stream, true));
            }
        }
    }
}
