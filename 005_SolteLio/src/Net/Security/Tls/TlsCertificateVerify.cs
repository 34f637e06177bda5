using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS Certificate Verify handshake event.
    /// </summary>
    public class TlsCertificateVerify
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateVerify"/> class from a stored TLS
        /// handshake.
        /// </summary>
        /// <param name="handshake">The TLS handshake.</param>
        public static TlsCertificateVerify FromHandshake([NotNull] TlsHandshake handshake)
        {
            // The whole handshake body is kept as the verification data without being parsed.
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.CertificateVerify);

            return new TlsCertificateVerify(handshake.Body);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateVerify"/> class.
        /// </summary>
        /// <param name="verifyData">
        /// The data used to generate the verification.
        /// </param>
        public TlsCertificateVerify([NotNull] Bytes verifyData)
        {
            // The given bytes are kept by reference and sent unchanged by ToHandshake.
            VerifyData = verifyData;
        }

        /// <summary>
        /// The data used to generate the verification.
        /// </summary>
        public Bytes VerifyData { get; }

        /// <summary>
        /// Constructs a TLS handshake event to represent the TLS Certificate Verify for transmission over
        /// a network.
        /// </summary>
        /// <returns>
        /// A TLS handshake event to represent the TLS Certificate Verify, for transmission over a
        /// network.
        /// </returns>
        public TlsHandshake ToHandshake() => new TlsHandshake(TlsHandshakeType.CertificateVerify, VerifyData);
    }
}
