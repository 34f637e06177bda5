using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS certificate request handshake event.
    /// </summary>
    public class TlsCertificateRequest
    {
        /// <summary>
        /// Every length here except the certificate types uses a two-byte prefix, up to 65,535
        /// bytes; the certificate types list uses a one-byte prefix, up to 255 entries.
        /// </summary>
        public const int MaxCertificateAuthoritiesLength = (1 << 16) - 1;
        public const int MaxCertificateAuthorityLength = (1 << 16) - 1;
        public const int MaxCertificateTypesLength = (1 << 8) - 1;
        public const int MaxSupportedSignatureAlgorithmsLength = (1 << 16) - 1;

        public static readonly int CertificateAuthoritiesVectorLength;
        public static readonly int CertificateAuthorityVectorLength;
        public static readonly int CertificateTypesVectorLength;
        public static readonly int SupportedSignatureAlgorithmsVectorLength;

        static TlsCertificateRequest()
        {
            CertificateAuthoritiesVectorLength = TlsVectors.GetVariableLength(MaxCertificateAuthoritiesLength);
            CertificateAuthorityVectorLength = TlsVectors.GetVariableLength(MaxCertificateAuthorityLength);
            CertificateTypesVectorLength = TlsVectors.GetVariableLength(MaxCertificateTypesLength);
            SupportedSignatureAlgorithmsVectorLength = TlsVectors.GetVariableLength(MaxSupportedSignatureAlgorithmsLength);
        }

        private readonly X500DistinguishedName[] _certificateAuthorities;
        private readonly TlsClientCertificateType[] _certificateTypes;
        private readonly Tuple<TlsSignatureAlgorithm, TlsHashAlgorithm>[] _supportedSignatureAlgorithms;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateRequest"/> class from a stored TLS
        /// handshake.
        /// </summary>
        /// <param name="handshake">The TLS handshake.</param>
        public static TlsCertificateRequest FromHandshake([NotNull] TlsHandshake handshake)
        {
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.CertificateRequest);

            using (var reader = handshake.Body.CreateReader())
                return new TlsCertificateRequest(reader);
        }

        private TlsCertificateRequest(BinaryReader reader)
        {
            // Each certificate type takes one byte, so the byte length is also the number of
            // entries.
            var certificateTypeLength = reader.ReadVectorLength(MaxCertificateTypesLength);
            _certificateTypes = new TlsClientCertificateType[certificateTypeLength];
            for (var i = 0; i < certificateTypeLength; ++i)
                _certificateTypes[i] = (TlsClientCertificateType)reader.ReadByte();

            var supportedSignatureAlgorithmsByteLength = reader.ReadVectorLength(MaxSupportedSignatureAlgorithmsLength);
            // Each pair is a hash byte and a signature byte; an odd byte length drops the last
            // byte, which is then left unread and is read as part of the authorities length.
            var supportedSignatureAlgorithmsLength = supportedSignatureAlgorithmsByteLength / 2;
            _supportedSignatureAlgorithms = new Tuple<TlsSignatureAlgorithm, TlsHashAlgorithm>[supportedSignatureAlgorithmsLength];
            for (var i = 0; i < supportedSignatureAlgorithmsLength; ++i)
            {
                var hashAlgorithm = (TlsHashAlgorithm)reader.ReadByte();
                _supportedSignatureAlgorithms[i] = Tuple.Create((TlsSignatureAlgorithm)reader.ReadByte(), hashAlgorithm);
            }

            var lengthRemaining = reader.ReadVectorLength(MaxCertificateAuthoritiesLength);
            var certificateAuthorities = new List<X500DistinguishedName>();
            // Each pass subtracts the entry's two-byte prefix and its name bytes; a mismatched
            // list length can leave the remainder negative, which simply ends the loop.
            while (lengthRemaining > 0)
            {
                var length = reader.ReadVectorLength(MaxCertificateAuthorityLength);
                // The bytes are taken as a DER-encoded distinguished name.
                var certificateAuthority = new X500DistinguishedName(reader.ReadBytes(length));

                certificateAuthorities.Add(certificateAuthority);

                lengthRemaining -= CertificateAuthorityVectorLength + length;
            }

            _certificateAuthorities = certificateAuthorities.ToArray();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCertificateRequest"/> class.
        /// </summary>
        /// <param name="certificateTypes">
        /// A list of the client certificate types offered.
        /// </param>
        /// <param name="supportedSignatureAlgorithms">
        /// A list of the supported hash and signature algorithm pairs that the server is able to verify.
        /// </param>
        /// <param name="certificateAuthorities">
        /// A list of certificate authorities that the client can use.
        /// </param>
        public TlsCertificateRequest(
            [NotNull] IEnumerable<TlsClientCertificateType> certificateTypes,
            [NotNull] IEnumerable<Tuple<TlsSignatureAlgorithm, TlsHashAlgorithm>> supportedSignatureAlgorithms,
            [NotNull] IEnumerable<X500DistinguishedName> certificateAuthorities)
        {
            // Copies are taken so that later changes to the caller's sequences do not alter the
            // message.
            _certificateTypes = certificateTypes.ToArray();
            _supportedSignatureAlgorithms = supportedSignatureAlgorithms.ToArray();
            _certificateAuthorities = certificateAuthorities.ToArray();
        }

        /// <summary>
        /// Get a list of the certificate authorities that the client can use.
        /// </summary>
        public IEnumerable<X500DistinguishedName> CertificateAuthorities => _certificateAuthorities;

        /// <summary>
        /// Get a list of the client certificate types offered.
        /// </summary>
        public IEnumerable<TlsClientCertificateType> CertificateTypes => _certificateTypes;

        /// <summary>
        /// The length of the TLS Certificate Request handshake event's body, in bytes.
        /// </summary>
        public int Length => CertificateTypesVectorLength + _certificateTypes.Length +
            SupportedSignatureAlgorithmsVectorLength + (_supportedSignatureAlgorithms.Length * 2) +
            CertificateAuthoritiesVectorLength +
            _certificateAuthorities.Sum(x => CertificateAuthorityVectorLength + x.RawData.Length);

        /// <summary>
        /// Get a list of the supported hash and signature algorithm pairs that the server is able to
        /// verify.
        /// </summary>
        public IEnumerable<Tuple<TlsSignatureAlgorithm, TlsHashAlgorithm>> SupportedSignatureAlgorithms =>
            _supportedSignatureAlgorithms;

        /// <summary>
        /// Constructs a TLS handshake event to represent the TLS Certificate Request for transmission over
        /// a network.
        /// </summary>
        /// <returns>
        /// A TLS handshake event to represent the TLS Certificate Request, for transmission over a
        /// network.
        /// </returns>
        public TlsHandshake ToHandshake()
        {
            using (var stream = new BytesMemoryStream(Length))
            using (var writer = new BytesBinaryWriter(stream))
            {
                // Sections are written in the same order the reading constructor expects: types,
                // algorithm pairs, then authorities.
                writer.WriteVectorLength(_certificateTypes.Length, MaxCertificateTypesLength);
                _certificateTypes.ForEach(x => writer.Write((byte)x));

                // Prefix holds the byte count, two per pair, not the number of pairs.
                writer.WriteVectorLength(_supportedSignatureAlgorithms.Length * 2, MaxSupportedSignatureAlgorithmsLength);
                foreach (var supportedSignatureAlgorithm in _supportedSignatureAlgorithms)
                {
                    writer.Write((byte)supportedSignatureAlgorithm.Item2);
                    writer.Write((byte)supportedSignatureAlgorithm.Item1);
                }

                // The outer length excludes its own prefix but includes each authority's two-byte
                // prefix.
                writer.WriteVectorLength(
                    _certificateAuthorities.Sum(x => CertificateAuthorityVectorLength + x.RawData.Length),
                    MaxCertificateAuthoritiesLength);
                foreach (var certificateAuthority in _certificateAuthorities)
                {
                    var rawData = certificateAuthority.RawData;

                    writer.WriteVectorLength(rawData.Length, MaxCertificateAuthorityLength);
                    writer.Write(rawData);
                }

                writer.Flush();

                return new TlsHandshake(
                    TlsHandshakeType.CertificateRequest,
                    Bytes.Read(stream, true));
            }
        }
    }
}
